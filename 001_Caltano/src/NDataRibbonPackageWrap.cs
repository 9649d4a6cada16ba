/*
 * Exposes NDataRibbonPackage to Lua scripts through the LuaScriptMgr binding layer. Register
 * builds two tables and hands both to LuaScriptMgr.RegisterLib under the name NDataRibbonPackage:
 * one of callable methods, and one of get/set accessors for fields. Each accessor or method is a
 * static callback. It reads its arguments from the Lua stack of state L, with the target instance
 * at index 1, then calls or touches the matching C# member, pushes any result, and returns the
 * number of values it pushed. The wrapper keeps no state of its own beyond the cached Type that
 * GetClassType returns.
 */
using System;
using LuaInterface;

/// <summary>
/// Every callback in this class is static and works on the object it takes from the Lua stack, so
/// the public constructor is never needed to use the bindings.
/// </summary>
public class NDataRibbonPackageWrap
{
    public NDataRibbonPackageWrap() { }

    /// <summary>
    /// Set once when the type is initialised, and returned as-is by GetClassType, so Lua gets the
    /// same Type object on every call.
    /// </summary>
    static Type classType = typeof(NDataRibbonPackage);

    /// <summary>
    /// The name strings in both tables below are the exact keys that scripts use. Renaming one here
    /// changes the Lua-side API without touching the C# class.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // These entries are reached with colon syntax, e.g. pkg:GetRmb(2), so each callback sees
        // the instance at index 1 and the argument at index 2. New and GetClassType read no
        // instance from the stack.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("GetCurEndTime", GetCurEndTime),
            new LuaMethod("GetProductId", GetProductId),
            new LuaMethod("GetSuperValuePercent", GetSuperValuePercent),
            new LuaMethod("GetTitleKey", GetTitleKey),
            new LuaMethod("GetDesKey", GetDesKey),
            new LuaMethod("GetRes", GetRes),
            new LuaMethod("GetIsPaying", GetIsPaying),
            new LuaMethod("GetRewardList", GetRewardList),
            new LuaMethod("IsRibbonActive", IsRibbonActive),
            new LuaMethod("GetRmb", GetRmb),
            new LuaMethod("SetShowHeroPackageResponse", SetShowHeroPackageResponse),
            new LuaMethod("GetHeroPackageRewards", GetHeroPackageRewards),
            new LuaMethod("IsHeroRibbonActive", IsHeroRibbonActive),
			new LuaMethod("New", _CreateNDataRibbonPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

        // Each entry pairs a getter and a setter for a member of the same name, used as plain
        // field access, e.g. pkg.MaxPage or pkg.MaxPage = 5.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("openIndex", get_openIndex, set_openIndex),
            new LuaField("IsFirstPackage", get_IsFirstPackage, set_IsFirstPackage),
            new LuaField("CurTypeIndex", get_CurTypeIndex, set_CurTypeIndex),
            new LuaField("MaxPage", get_MaxPage, set_MaxPage),
            new LuaField("HeroItemList", get_HeroItemList, set_HeroItemList),
            new LuaField("HeroEndTime", get_HeroEndTime, set_HeroEndTime),
            new LuaField("HeroTitleKey", get_HeroTitleKey, set_HeroTitleKey),
            new LuaField("DescriptionKey", get_DescriptionKey, set_DescriptionKey),
            new LuaField("HeroRes", get_HeroRes, set_HeroRes),
		};

		// NDataPackage is passed as the base type of the registered class, alongside the method
		// and field tables.
		LuaScriptMgr.RegisterLib(L, "NDataRibbonPackage", typeof(NDataRibbonPackage), methods, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// Backs NDataRibbonPackage.New(), and accepts only the zero-argument form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataRibbonPackage(IntPtr L)
	{
		// lua_gettop gives the number of values passed. Dot syntax with no arguments gives 0.
		// NDataRibbonPackage:New() passes the class table itself and gives 1, which falls into the
		// error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataRibbonPackage obj = new NDataRibbonPackage();
			LuaScriptMgr.PushObject(L, obj);
			// One value, the new wrapped instance, is left on the stack for the caller.
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return, so the return 0 below is only
			// there to give every path a value.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataRibbonPackage.New");
		}

		return 0;
	}

	/// <summary>
	/// Reads nothing from the stack and always returns exactly one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Field getter pattern repeated by each getter in this file. Index 1 holds the object being
	/// indexed, and a missing instance is reported with an error whose wording depends on the Lua
	/// type found there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openIndex(IntPtr L)
	{
		// A null result is handled below. A non-null object of another type would instead fail the
		// cast on the next line.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			// A plain Lua table at index 1, such as the class table rather than an instance, gets
			// the unknown-member message. Nil or any other type gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name openIndex");
			else
				LuaDLL.luaL_error(L, "attempt to index openIndex on a nil value");
		}
		// Reached only with a non-null instance, since both luaL_error branches raise instead of
		// returning.
		LuaScriptMgr.Push(L, obj.openIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsFirstPackage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsFirstPackage");
			else
				LuaDLL.luaL_error(L, "attempt to index IsFirstPackage on a nil value");
		}
		LuaScriptMgr.Push(L, obj.IsFirstPackage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurTypeIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurTypeIndex");
			else
				LuaDLL.luaL_error(L, "attempt to index CurTypeIndex on a nil value");
		}
		LuaScriptMgr.Push(L, obj.CurTypeIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxPage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MaxPage");
			else
				LuaDLL.luaL_error(L, "attempt to index MaxPage on a nil value");
		}
		LuaScriptMgr.Push(L, obj.MaxPage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroItemList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroItemList");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroItemList on a nil value");
		}
		// The list goes through PushObject, the same call used for the ArrayList results of the
		// methods below, rather than the Push calls used for the int, bool and string members.
		LuaScriptMgr.PushObject(L, obj.HeroItemList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroEndTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroEndTime");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroEndTime on a nil value");
		}
		// HeroEndTime is an int member and is pushed with Push as a Lua number, like openIndex,
		// CurTypeIndex and MaxPage.
		LuaScriptMgr.Push(L, obj.HeroEndTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroTitleKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroTitleKey");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroTitleKey on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HeroTitleKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DescriptionKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DescriptionKey");
			else
				LuaDLL.luaL_error(L, "attempt to index DescriptionKey on a nil value");
		}
		LuaScriptMgr.Push(L, obj.DescriptionKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroRes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroRes");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroRes on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HeroRes);
		return 1;
	}

	/// <summary>
	/// Setter pattern. A field assignment reaches here with the instance at index 1, the field name
	/// at index 2 and the new value at index 3, so index 2 is never read. Each setter returns 0
	/// because it pushes no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name openIndex");
			else
				LuaDLL.luaL_error(L, "attempt to index openIndex on a nil value");
		}
		// GetNumber returns the Lua number as a double, and the int cast truncates toward zero. So
		// pkg.openIndex = 2.9 stores 2, and -2.9 stores -2.
		obj.openIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsFirstPackage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsFirstPackage");
			else
				LuaDLL.luaL_error(L, "attempt to index IsFirstPackage on a nil value");
		}
		// Converted with GetBoolean, so the value at index 3 is read as a Lua boolean rather than
		// as a number.
		obj.IsFirstPackage = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurTypeIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurTypeIndex");
			else
				LuaDLL.luaL_error(L, "attempt to index CurTypeIndex on a nil value");
		}
		obj.CurTypeIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxPage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MaxPage");
			else
				LuaDLL.luaL_error(L, "attempt to index MaxPage on a nil value");
		}
		obj.MaxPage = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroItemList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroItemList");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroItemList on a nil value");
		}
		// GetNetObject is given the expected ArrayList type for the value at index 3, and the cast
		// stores whatever object it returns.
		obj.HeroItemList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroEndTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroEndTime");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroEndTime on a nil value");
		}
		// Uses the same truncating int conversion as openIndex, so an end time assigned as 1.5 is
		// stored as 1.
		obj.HeroEndTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroTitleKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroTitleKey");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroTitleKey on a nil value");
		}
		// String members use GetString. The same pattern serves DescriptionKey and HeroRes below.
		obj.HeroTitleKey = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DescriptionKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DescriptionKey");
			else
				LuaDLL.luaL_error(L, "attempt to index DescriptionKey on a nil value");
		}
		obj.DescriptionKey = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroRes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroRes");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroRes on a nil value");
		}
		obj.HeroRes = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Method pattern shared by the callbacks below. CheckArgsCount counts the instance plus the
	/// arguments, so 2 here means one argument after the instance. The result is pushed, and 1 is
	/// returned as the result count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurEndTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf reads the instance from index 1. It is given the class name to use when
		// that slot does not hold one.
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		// The index argument is truncated to int the same way as in the field setters, so
		// pkg:GetCurEndTime(1.7) passes 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetCurEndTime(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProductId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetProductId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSuperValuePercent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetSuperValuePercent(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTitleKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetTitleKey(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDesKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetDesKey(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetRes(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsPaying(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.GetIsPaying(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRewardList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// ArrayList results are pushed with PushObject, matching the HeroItemList getter.
		System.Collections.ArrayList o = obj.GetRewardList(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRibbonActive(IntPtr L)
	{
		// Takes no argument beyond the instance, so the expected count is 1. A call such as
		// pkg:IsRibbonActive(0) passes 2 values and fails the check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		bool o = obj.IsRibbonActive();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRmb(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The float result is pushed with Push and reaches Lua as a number, like the int results
		// of the other methods.
		float o = obj.GetRmb(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShowHeroPackageResponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		// The second stack slot must hold the response message object. GetNetObject is told the
		// expected type, and its result is cast to that type.
		com.norbelio.common.proto.client.ShowHeroPackageResponse arg0 = (com.norbelio.common.proto.client.ShowHeroPackageResponse)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.ShowHeroPackageResponse));
		obj.SetShowHeroPackageResponse(arg0);
		// Nothing is pushed, so the Lua call returns no values.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroPackageRewards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetHeroPackageRewards(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHeroRibbonActive(IntPtr L)
	{
		// Like IsRibbonActive, it accepts only the instance and pushes a single boolean.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataRibbonPackage obj = (NDataRibbonPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRibbonPackage");
		bool o = obj.IsHeroRibbonActive();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
