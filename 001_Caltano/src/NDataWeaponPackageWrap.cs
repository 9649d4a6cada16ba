/*
 * Makes NDataWeaponPackage objects callable from Lua scripts under the name NDataWeaponPackage.
 * Register builds a table that pairs Lua names with static callbacks, adds one read/write
 * property, SaveHeroCount, and hands both to LuaScriptMgr.RegisterLib with NDataPackage as the
 * base type. Each method callback works the same way: it checks how many values are on the Lua
 * stack, takes the instance from slot 1, converts the later slots to C# values, calls the instance
 * method of the same name, and pushes zero or one result. Lua cannot construct instances through
 * this wrapper, and the wrapper keeps no state except a cached Type.
 */
using UnityEngine;
using LuaInterface;
using System.Collections;

/// <summary>
/// Holds only static members, and Register is the single entry point. The empty instance
/// constructor below is never needed to use it.
/// </summary>
public class NDataWeaponPackageWrap
{
	public NDataWeaponPackageWrap()
	{
	}

	/// <summary>
	/// Pushed by GetClassType so Lua code can get the reflected Type of the wrapped class.
	/// </summary>
	private static System.Type classType = typeof(NDataWeaponPackage);
	/// <summary>
	/// Must run against a live Lua state before any script uses the NDataWeaponPackage name. The
	/// strings in the tables below, not the C# method names, form the script-facing API.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its static callback. Renaming a string here
		// renames the function for every script, while renaming only the C# method keeps the
		// script name unchanged.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Init", new LuaInterface.LuaCSFunction(Init)),
			new LuaMethod("GetMaxStarActorCount", new LuaInterface.LuaCSFunction(GetMaxStarActorCount)),
			new LuaMethod("IsShowAvatarByActorIdAndType", new LuaInterface.LuaCSFunction(IsShowAvatarByActorIdAndType)),
			new LuaMethod("GetStarByAvatar", new LuaInterface.LuaCSFunction(GetStarByAvatar)),
			new LuaMethod("GetSpecialWeaponAvatarByActorId", new LuaInterface.LuaCSFunction(GetSpecialWeaponAvatarByActorId)),
			new LuaMethod("GetAvatarTypeByActorId", new LuaInterface.LuaCSFunction(GetAvatarTypeByActorId)),
			new LuaMethod("GetItemByActorIdAndType", new LuaInterface.LuaCSFunction(GetItemByActorIdAndType)),
			new LuaMethod("GetWeaponItemByActorIdAndType", new LuaInterface.LuaCSFunction(GetWeaponItemByActorIdAndType)),
			new LuaMethod("GetWeaponRankByActorIdAndType", new LuaInterface.LuaCSFunction(GetWeaponRankByActorIdAndType)),
			new LuaMethod("IsRankAndQualityMax", new LuaInterface.LuaCSFunction(IsRankAndQualityMax)),
			new LuaMethod("IsStarAllMax", new LuaInterface.LuaCSFunction(IsStarAllMax)),
			new LuaMethod("IsStarMax", new LuaInterface.LuaCSFunction(IsStarMax)),
			new LuaMethod("GetValidPropertyByActorId", new LuaInterface.LuaCSFunction(GetValidPropertyByActorId)),
			new LuaMethod("GetValidPropertyByActorIdAndType", new LuaInterface.LuaCSFunction(GetValidPropertyByActorIdAndType)),
			new LuaMethod("GetValidPropertyByParams", new LuaInterface.LuaCSFunction(GetValidPropertyByParams)),
			new LuaMethod("GetStarPropertyByActorIdAndType", new LuaInterface.LuaCSFunction(GetStarPropertyByActorIdAndType)),
			new LuaMethod("GetQualityPropertyByActorIdAndType", new LuaInterface.LuaCSFunction(GetQualityPropertyByActorIdAndType)),
			new LuaMethod("GetRankByActorIdAndExp", new LuaInterface.LuaCSFunction(GetRankByActorIdAndExp)),
			new LuaMethod("GetTotalExpByActorIdAndType", new LuaInterface.LuaCSFunction(GetTotalExpByActorIdAndType)),
			new LuaMethod("GetCurrentMaxExpByActorId", new LuaInterface.LuaCSFunction(GetCurrentMaxExpByActorId)),
			new LuaMethod("GetCurrentExpByActorId", new LuaInterface.LuaCSFunction(GetCurrentExpByActorId)),
			new LuaMethod("GetRankUpCostByActorIdAndType", new LuaInterface.LuaCSFunction(GetRankUpCostByActorIdAndType)),
			new LuaMethod("GetRankUpCostByExp", new LuaInterface.LuaCSFunction(GetRankUpCostByExp)),
			new LuaMethod("GetQualityUpCostByActorIdAndType", new LuaInterface.LuaCSFunction(GetQualityUpCostByActorIdAndType)),
			new LuaMethod("GetQualityUpItemByActorIdAndType", new LuaInterface.LuaCSFunction(GetQualityUpItemByActorIdAndType)),
			new LuaMethod("GetMaxLevelByActorIdAndType", new LuaInterface.LuaCSFunction(GetMaxLevelByActorIdAndType)),
			new LuaMethod("GetStarUpItemByActorIdAndType", new LuaInterface.LuaCSFunction(GetStarUpItemByActorIdAndType)),
			new LuaMethod("GetRankUpMaxLevelByActorIdAndType", new LuaInterface.LuaCSFunction(GetRankUpMaxLevelByActorIdAndType)),
			new LuaMethod("GetRankUpMaxCostByActorIdAndType", new LuaInterface.LuaCSFunction(GetRankUpMaxCostByActorIdAndType)),
			new LuaMethod("GetRankUpMaxConsumeItemsByActorIdAndType", new LuaInterface.LuaCSFunction(GetRankUpMaxConsumeItemsByActorIdAndType)),
			new LuaMethod("CanPointByActorId", new LuaInterface.LuaCSFunction(CanPointByActorId)),
			new LuaMethod("CanRankUpByActorId", new LuaInterface.LuaCSFunction(CanRankUpByActorId)),
			new LuaMethod("CanRankUpByActorIdAndType", new LuaInterface.LuaCSFunction(CanRankUpByActorIdAndType)),
			new LuaMethod("CanQualityUpByActorId", new LuaInterface.LuaCSFunction(CanQualityUpByActorId)),
			new LuaMethod("CanQualityUpByActorIdAndType", new LuaInterface.LuaCSFunction(CanQualityUpByActorIdAndType)),
			new LuaMethod("CanStarUpByActorId", new LuaInterface.LuaCSFunction(CanStarUpByActorId)),
			new LuaMethod("CanStarUpByActorIdAndType", new LuaInterface.LuaCSFunction(CanStarUpByActorIdAndType)),
			new LuaMethod("IsRankStageByActorIdAndType", new LuaInterface.LuaCSFunction(IsRankStageByActorIdAndType)),
			new LuaMethod("IsQualityStageByActorIdAndType", new LuaInterface.LuaCSFunction(IsQualityStageByActorIdAndType)),
			new LuaMethod("GetWeaponQuanItemId", new LuaInterface.LuaCSFunction(GetWeaponQuanItemId)),
			new LuaMethod("GetWeaponQuanCount", new LuaInterface.LuaCSFunction(GetWeaponQuanCount)),
			new LuaMethod("RequestWeaponQuickRankUp", new LuaInterface.LuaCSFunction(RequestWeaponQuickRankUp)),
			new LuaMethod("RequestWeaponRankUpBySpecialWeapon", new LuaInterface.LuaCSFunction(RequestWeaponRankUpBySpecialWeapon)),
			new LuaMethod("RequestWeaponRankUpByOthers", new LuaInterface.LuaCSFunction(RequestWeaponRankUpByOthers)),
			new LuaMethod("RequestWeaponQualityUp", new LuaInterface.LuaCSFunction(RequestWeaponQualityUp)),
			new LuaMethod("RequestStarUp", new LuaInterface.LuaCSFunction(RequestStarUp)),
			new LuaMethod("RequestItemExchange", new LuaInterface.LuaCSFunction(RequestItemExchange)),
			new LuaMethod("New", _CreateNDataWeaponPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// SaveHeroCount is the only member exposed as a property, and it gets a getter and a
		// setter. No other fields or properties of the class are visible to Lua through this
		// registration.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("SaveHeroCount", get_SaveHeroCount, set_SaveHeroCount),
		};

		// The final argument names NDataPackage as the base type of this registration, next to the
		// concrete type, the method table and the field table.
		LuaScriptMgr.RegisterLib(L, "NDataWeaponPackage", typeof(NDataWeaponPackage), methods, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code may invoke. All
	/// callbacks below carry it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataWeaponPackage(System.IntPtr L)
	{
        // luaL_error raises a Lua error and does not return normally, so calling New from Lua
        // always fails. Instances must be created on the C# side and passed to scripts.
        LuaDLL.luaL_error(L, "NDataWeaponPackage class does not have a constructor function");
		// Unreachable after luaL_error, but the LuaCSFunction signature still needs a return
		// value.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type.
		LuaScriptMgr.Push(L, classType);
		// Lua C functions return the number of values they pushed. This is 1 for the Type.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SaveHeroCount(System.IntPtr L)
	{
		// Slot 1 holds the object the script indexed. The value is fetched untyped and then cast.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast: a null stays null and reaches the check below, while a non-null object of
		// another type would throw InvalidCastException instead of producing a Lua error.
		NDataWeaponPackage obj = (NDataWeaponPackage)o;
		// Turns a missing instance into a Lua error instead of a C# null dereference.
		if (obj == null)
		{
			// The message depends on what sits in slot 1. A Lua table means the script indexed a
			// table that lacks this member, and anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SaveHeroCount");
			else
				LuaDLL.luaL_error(L, "attempt to index SaveHeroCount on a nil value");
		}
		// Reached only with a non-null obj, because luaL_error in the branch above does not
		// return.
		LuaScriptMgr.Push(L, obj.SaveHeroCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SaveHeroCount(System.IntPtr L)
	{
		// Same lookup and cast as the getter. A non-null object of the wrong type throws rather
		// than reaching the null branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataWeaponPackage obj = (NDataWeaponPackage)o;
		// Same error reporting as the getter, so an assignment on a nil or a plain table fails
		// with a Lua error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SaveHeroCount");
			else
				LuaDLL.luaL_error(L, "attempt to index SaveHeroCount on a nil value");
		}
		// The new value is read from slot 3, after the object and the member name that Lua passes
		// to an assignment. The number is truncated toward zero by the int cast, so 4.9 becomes 4
		// and -4.9 becomes -4.
		obj.SaveHeroCount = (int)LuaScriptMgr.GetNumber(L, 3);
		// An assignment returns nothing to Lua, so no values are pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		// The count includes the instance, so 2 means self plus the response message. Calling with
		// a missing or extra argument is rejected before any conversion happens.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Fetches the instance in slot 1. The type name is passed for use in any error about that
		// slot.
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		// The response must be an ActorWeaponResponse object already held by the script. Lua
		// tables or numbers are not converted into one.
		com.norbelio.common.proto.client.ActorWeaponResponse arg0 = (com.norbelio.common.proto.client.ActorWeaponResponse)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.ActorWeaponResponse));
		// Init returns nothing here, so the wrapper pushes no result.
		obj.Init(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxStarActorCount(System.IntPtr L)
	{
		// Only self is expected, because GetMaxStarActorCount takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		// The int result is pushed as a Lua number.
		int o = obj.GetMaxStarActorCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsShowAvatarByActorIdAndType(System.IntPtr L)
	{
		// 3 means self, an actor id and a weapon type.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		// Lua numbers are doubles, and the int cast truncates them, so an actor id of 1001.0
		// becomes 1001 and 1001.6 also becomes 1001.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Conversion happens in two steps, double to int and then int to enum. C# accepts any int
		// as a WeaponType, so 7.0 becomes (WeaponType)7 even if the enum defines no such member.
		// The enum values must therefore match the numbers the scripts send.
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		// The bool is pushed as a Lua boolean.
		bool o = obj.IsShowAvatarByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStarByAvatar(System.IntPtr L)
	{
		// 2 means self and a single avatar number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetStarByAvatar(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpecialWeaponAvatarByActorId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetSpecialWeaponAvatarByActorId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAvatarTypeByActorId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetAvatarTypeByActorId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		// The result is an object, not a number, so PushObject is used instead of Push and Lua
		// receives a reference to the NSysItemInfo.
		NSysItemInfo o = obj.GetItemByActorIdAndType(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeaponItemByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		// The WeaponItem is handed to Lua by reference through PushObject, like the item info
		// above.
		com.norbelio.common.proto.client.WeaponItem o = obj.GetWeaponItemByActorIdAndType(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeaponRankByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetWeaponRankByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRankAndQualityMax(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.IsRankAndQualityMax(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsStarAllMax(System.IntPtr L)
	{
		// IsStarAllMax takes only an actor id, with no weapon type, unlike IsStarMax below.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsStarAllMax(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsStarMax(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.IsStarMax(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValidPropertyByActorId(System.IntPtr L)
	{
		// 4 means self, an actor id and two ArrayList objects.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// GetNetObject with typeof(ArrayList) expects a C# ArrayList that the script already
		// holds, not a Lua table.
		ArrayList arg1 = (ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(ArrayList));
		ArrayList arg2 = (ArrayList)LuaScriptMgr.GetNetObject(L, 4, typeof(ArrayList));
		// The wrapper pushes nothing back. Whatever the method leaves in the two lists is the only
		// result the Lua side can observe.
		obj.GetValidPropertyByActorId(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValidPropertyByActorIdAndType(System.IntPtr L)
	{
		// 5 means self, actor id, weapon type and the two lists.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		ArrayList arg2 = (ArrayList)LuaScriptMgr.GetNetObject(L, 4, typeof(ArrayList));
		ArrayList arg3 = (ArrayList)LuaScriptMgr.GetNetObject(L, 5, typeof(ArrayList));
		obj.GetValidPropertyByActorIdAndType(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValidPropertyByParams(System.IntPtr L)
	{
		// 8 means self, five plain integers and two ArrayList objects. Unlike the actor-based
		// overloads, none of the integers is cast to WeaponType.
		LuaScriptMgr.CheckArgsCount(L, 8);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		ArrayList arg5 = (ArrayList)LuaScriptMgr.GetNetObject(L, 7, typeof(ArrayList));
		ArrayList arg6 = (ArrayList)LuaScriptMgr.GetNetObject(L, 8, typeof(ArrayList));
		// Like the other property queries, this returns nothing to Lua, and any results reach the
		// script only through the lists passed as arguments 7 and 8.
		obj.GetValidPropertyByParams(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStarPropertyByActorIdAndType(System.IntPtr L)
	{
		// 6 means self, actor id, weapon type, a boolean flag and two lists.
		LuaScriptMgr.CheckArgsCount(L, 6);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		// Slot 4 is read as a Lua boolean and passed to the method unchanged.
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		ArrayList arg3 = (ArrayList)LuaScriptMgr.GetNetObject(L, 5, typeof(ArrayList));
		ArrayList arg4 = (ArrayList)LuaScriptMgr.GetNetObject(L, 6, typeof(ArrayList));
		obj.GetStarPropertyByActorIdAndType(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQualityPropertyByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		ArrayList arg2 = (ArrayList)LuaScriptMgr.GetNetObject(L, 4, typeof(ArrayList));
		ArrayList arg3 = (ArrayList)LuaScriptMgr.GetNetObject(L, 5, typeof(ArrayList));
		obj.GetQualityPropertyByActorIdAndType(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRankByActorIdAndExp(System.IntPtr L)
	{
		// 4 means self, actor id, weapon type and an experience amount.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		// The experience value is truncated like every other number, so 250.9 is passed as 250.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int o = obj.GetRankByActorIdAndExp(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalExpByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		// The third number is truncated to int before the call, the same as in
		// GetRankByActorIdAndExp above.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int o = obj.GetTotalExpByActorIdAndType(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentMaxExpByActorId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetCurrentMaxExpByActorId(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentExpByActorId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetCurrentExpByActorId(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRankUpCostByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetRankUpCostByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRankUpCostByExp(System.IntPtr L)
	{
		// Takes only an experience amount and no actor or weapon type, so the count is 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetRankUpCostByExp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQualityUpCostByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetQualityUpCostByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQualityUpItemByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		// Returns a C# ArrayList, which Lua receives as a userdata reference through PushObject,
		// not as a Lua table.
		System.Collections.ArrayList o = obj.GetQualityUpItemByActorIdAndType(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxLevelByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetMaxLevelByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStarUpItemByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		// Returns an ArrayList, pushed as an object the same way as
		// GetQualityUpItemByActorIdAndType.
		System.Collections.ArrayList o = obj.GetStarUpItemByActorIdAndType(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRankUpMaxLevelByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetRankUpMaxLevelByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRankUpMaxCostByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetRankUpMaxCostByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRankUpMaxConsumeItemsByActorIdAndType(System.IntPtr L)
	{
		// 5 means self, actor id, weapon type and two lists, and the call pushes no value back.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		ArrayList arg2 = (ArrayList)LuaScriptMgr.GetNetObject(L, 4, typeof(ArrayList));
		ArrayList arg3 = (ArrayList)LuaScriptMgr.GetNetObject(L, 5, typeof(ArrayList));
		// As with the property queries, any item data the method produces can only reach Lua
		// through the two lists the caller supplied.
		obj.GetRankUpMaxConsumeItemsByActorIdAndType(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanPointByActorId(System.IntPtr L)
	{
		// The actor-only checks take 2 arguments, and the matching ...AndType variants below take
		// 3 because they add a weapon type.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.CanPointByActorId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanRankUpByActorId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.CanRankUpByActorId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanRankUpByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.CanRankUpByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanQualityUpByActorId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.CanQualityUpByActorId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanQualityUpByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.CanQualityUpByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanStarUpByActorId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.CanStarUpByActorId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanStarUpByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.CanStarUpByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRankStageByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.IsRankStageByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsQualityStageByActorIdAndType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.IsQualityStageByActorIdAndType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeaponQuanItemId(System.IntPtr L)
	{
		// Only self is expected, because the method takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int o = obj.GetWeaponQuanItemId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeaponQuanCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		// Pushes an int count taken from the instance. No arguments are involved.
		int o = obj.GetWeaponQuanCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestWeaponQuickRankUp(System.IntPtr L)
	{
		// 4 means self, actor id, weapon type and a Lua function in slot 4.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		// The Lua function in slot 4 is wrapped as a LuaFunction so it can be passed into C#.
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		// The wrapper returns right after this call and pushes nothing. Any outcome the script
		// gets must come through the callback it passed.
		obj.RequestWeaponQuickRankUp(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestWeaponRankUpBySpecialWeapon(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		obj.RequestWeaponRankUpBySpecialWeapon(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestWeaponRankUpByOthers(System.IntPtr L)
	{
		// 6 means self, actor id, weapon type, two ArrayList objects and the callback in slot 6.
		LuaScriptMgr.CheckArgsCount(L, 6);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		ArrayList arg2 = (ArrayList)LuaScriptMgr.GetNetObject(L, 4, typeof(ArrayList));
		ArrayList arg3 = (ArrayList)LuaScriptMgr.GetNetObject(L, 5, typeof(ArrayList));
		LuaFunction arg4 = LuaScriptMgr.GetLuaFunction(L, 6);
		// The two lists are passed into the request as they are, and the callback is the last
		// argument, matching its slot order on the Lua stack.
		obj.RequestWeaponRankUpByOthers(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestWeaponQualityUp(System.IntPtr L)
	{
		// Same shape as the other single-callback requests: self, actor id, weapon type and a
		// function.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		obj.RequestWeaponQualityUp(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestStarUp(System.IntPtr L)
	{
		// Takes self, actor id, weapon type and the callback, like RequestWeaponQualityUp.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WeaponType arg1 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		obj.RequestStarUp(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestItemExchange(System.IntPtr L)
	{
		// 4 means self, two plain integers and a callback. Unlike the other requests, the second
		// number is passed as an int and not cast to WeaponType.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataWeaponPackage obj = (NDataWeaponPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWeaponPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		// Pushes nothing. Any reply to the script arrives only through the LuaFunction passed in
		// slot 4.
		obj.RequestItemExchange(arg0, arg1, arg2);
		return 0;
	}
}
