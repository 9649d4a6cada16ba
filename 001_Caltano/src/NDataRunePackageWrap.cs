/*
 * Exposes NDataRunePackage to Lua scripts through LuaInterface. Register builds a table of method
 * callbacks and a table of property getter and setter pairs, then hands both to
 * LuaScriptMgr.RegisterLib under the name "NDataRunePackage". Each callback reads its arguments
 * from the Lua stack, with the instance at index 1, and casts Lua numbers to int or float. It
 * calls the matching instance member, pushes any result and returns how many values it pushed.
 * Property accessors find the instance with GetLuaObject and raise a Lua error when it is null.
 * Method wrappers use GetNetObjectSelf after checking the exact argument count.
 */
using System;
using LuaInterface;

public class NDataRunePackageWrap
{
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name Lua code uses with the static callback that serves it. "New"
		// routes to _CreateNDataRunePackage, and the Lua-side name can differ from the C# method
		// name without affecting the wrapped member.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("GetPutRuneCountByQuality", GetPutRuneCountByQuality), 
			new LuaMethod("GetAllRuneFetterActorInfo", GetAllRuneFetterActorInfo), 
			new LuaMethod("GetRuneEffectValue", GetRuneEffectValue), 
			new LuaMethod("GetUnlockQuality", GetUnlockQuality), 
			new LuaMethod("GetActorRuneInfo", GetActorRuneInfo), 
			new LuaMethod("GetRuneInfo", GetRuneInfo), 
			new LuaMethod("GetOneQualityRuneInfo", GetOneQualityRuneInfo), 
			new LuaMethod("UpdateRuneInfo", UpdateRuneInfo), 
			new LuaMethod("HasActorCanCoverRune", HasActorCanCoverRune), 
			new LuaMethod("GetCardIdCanPutRune", GetCardIdCanPutRune), 
			new LuaMethod("CanCoverRuneByActorId", CanCoverRuneByActorId), 
			new LuaMethod("CanPutRuneByActor", CanPutRuneByActor), 
			new LuaMethod("GetOneActorAllPutRuneEffect", GetOneActorAllPutRuneEffect), 
			new LuaMethod("GetOneActorAllPutRuneEffectWithoutTarget", GetOneActorAllPutRuneEffectWithoutTarget), 
			new LuaMethod("CanCover", CanCover), 
			new LuaMethod("IsUnlockOneQualityRuneSlot", IsUnlockOneQualityRuneSlot), 
			new LuaMethod("CanUpdate", CanUpdate), 
			new LuaMethod("GetPutRuneStar", GetPutRuneStar), 
			new LuaMethod("GetPutRuneRank", GetPutRuneRank), 
			new LuaMethod("GetPutRuneTotalExp", GetPutRuneTotalExp), 
			new LuaMethod("GetSlotState", GetSlotState), 
			new LuaMethod("HasOperateRuneSlot", HasOperateRuneSlot), 
			new LuaMethod("ClearAllSet", ClearAllSet), 
			new LuaMethod("IsReachGoal", IsReachGoal), 
			new LuaMethod("New", _CreateNDataRunePackage), 
			new LuaMethod("GetClassType", GetClassType), 
		};
		
		// A null setter, as for QualityLineToUnlockQuality, leaves that member with a getter only.
		// Every other member listed here has both a getter and a setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("QualityLineToUnlockQuality", get_QualityLineToUnlockQuality, null), 
			new LuaField("TotalExp", get_TotalExp, set_TotalExp), 
			new LuaField("TotalPrice", get_TotalPrice, set_TotalPrice), 
			new LuaField("LowerStuff", get_LowerStuff, set_LowerStuff), 
			new LuaField("MiddleStuff", get_MiddleStuff, set_MiddleStuff), 
			new LuaField("HighStuff", get_HighStuff, set_HighStuff), 
			new LuaField("CurRuneLevel", get_CurRuneLevel, set_CurRuneLevel), 
			new LuaField("OldRuneExp", get_OldRuneExp, set_OldRuneExp), 
			new LuaField("ItemId", get_ItemId, set_ItemId), 
		};

		// The final argument passes NDataPackage as the base type for this library, next to the
		// wrapped type itself.
		LuaScriptMgr.RegisterLib(L, "NDataRunePackage", typeof(NDataRunePackage), reg, fields, typeof(NDataPackage));
	}

    /// <summary>
    /// The attribute marks the static method as callable from native code; Unity needs this when
    /// compiling ahead of time, because Lua invokes these functions through a native pointer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataRunePackage(System.IntPtr L)
	{
		// lua_gettop returns the number of values Lua passed. The constructor accepts none, so
		// NDataRunePackage.New() yields one object and New(1) reaches the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataRunePackage obj = new NDataRunePackage();
			// The new object goes to Lua through PushObject, and the return value of 1 tells Lua
			// that one result sits on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so the following return
			// only satisfies the C# compiler.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataRunePackage.New");
			return 0;
		}
	}

    public NDataRunePackageWrap() { }

    /// <summary>
    /// Cached once so GetClassType can push the same Type object on every call without calling
    /// typeof again.
    /// </summary>
    static System.Type classType = typeof(NDataRunePackage);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the System.Type of the wrapped class, not an instance, so Lua code can use it
        // wherever a type argument is expected.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QualityLineToUnlockQuality(System.IntPtr L)
	{
		// For a property read, Lua passes the indexed object at stack index 1 and the member name
		// at index 2. Only index 1 is needed here, because each getter serves exactly one member.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		// A null result means the indexed value is not a live wrapped object. The branch below
		// picks the error text by Lua type: a plain table gets "unknown member name", and anything
		// else, such as nil, gets "attempt to index ... on a nil value".
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name QualityLineToUnlockQuality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index QualityLineToUnlockQuality on a nil value");
			}
		}

		// PushObject is used because the value is handed to Lua as an object. The numeric getters
		// below use Push overloads that produce Lua numbers instead.
		LuaScriptMgr.PushObject(L, obj.QualityLineToUnlockQuality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalExp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalExp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalExp on a nil value");
			}
		}

		// Reached only when obj is non-null, because luaL_error above does not return. Without the
		// null branch this line would throw a NullReferenceException inside a native callback.
		LuaScriptMgr.Push(L, obj.TotalExp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalPrice(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalPrice");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalPrice on a nil value");
			}
		}

		// Pushed through the same Push overload pattern as TotalExp.
		LuaScriptMgr.Push(L, obj.TotalPrice);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LowerStuff(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LowerStuff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LowerStuff on a nil value");
			}
		}

		// The float value is pushed as a Lua number; Lua numbers here come back to C# as doubles,
		// which is why setters cast them.
		LuaScriptMgr.Push(L, obj.LowerStuff);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MiddleStuff(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MiddleStuff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MiddleStuff on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MiddleStuff);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HighStuff(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HighStuff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HighStuff on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HighStuff);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurRuneLevel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurRuneLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurRuneLevel on a nil value");
			}
		}

		// Pushed as a Lua number, so Lua code reading CurRuneLevel sees a plain number it can
		// compare or do arithmetic with.
		LuaScriptMgr.Push(L, obj.CurRuneLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OldRuneExp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OldRuneExp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OldRuneExp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OldRuneExp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
		}

		// ItemId is read straight from the instance, with no lookup or conversion beyond the
		// numeric push.
		LuaScriptMgr.Push(L, obj.ItemId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TotalExp(System.IntPtr L)
	{
		// For an assignment such as pkg.TotalExp = 5, Lua passes the object at index 1, the key at
		// index 2 and the new value at index 3. The null check mirrors the getters so a bad target
		// reports the same messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalExp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalExp on a nil value");
			}
		}

		// The cast to int truncates toward zero, so assigning 12.9 from Lua stores 12 and
		// assigning -3.7 stores -3. Values outside the int range do not convert predictably.
		obj.TotalExp = (int)LuaScriptMgr.GetNumber(L, 3);
		// A setter pushes nothing, so it returns 0 results to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TotalPrice(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalPrice");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalPrice on a nil value");
			}
		}

		// Same truncating int conversion as TotalExp; a fractional price set from Lua loses its
		// fraction.
		obj.TotalPrice = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LowerStuff(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LowerStuff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LowerStuff on a nil value");
			}
		}

		// The cast narrows the Lua double to float, so a value like 0.1 is stored with float
		// precision. Reading it back through get_LowerStuff may show a slightly different decimal.
		obj.LowerStuff = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MiddleStuff(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MiddleStuff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MiddleStuff on a nil value");
			}
		}

		// Same double-to-float narrowing as LowerStuff.
		obj.MiddleStuff = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HighStuff(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HighStuff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HighStuff on a nil value");
			}
		}

		// Same double-to-float narrowing as LowerStuff and MiddleStuff.
		obj.HighStuff = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurRuneLevel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurRuneLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurRuneLevel on a nil value");
			}
		}

		// Truncating int conversion, as in the other integer setters.
		obj.CurRuneLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OldRuneExp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OldRuneExp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OldRuneExp on a nil value");
			}
		}

		// Truncating int conversion, as in the other integer setters.
		obj.OldRuneExp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataRunePackage obj = (NDataRunePackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
		}

		// Truncating int conversion; an id passed as 1001.0 stores 1001.
		obj.ItemId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPutRuneCountByQuality(System.IntPtr L)
	{
		// The count includes the instance, so 3 means self plus two arguments. Lua code must call
		// with colon syntax, pkg:GetPutRuneCountByQuality(q, flag); a dot call without self gives
		// 2 and fails the check.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// GetNetObjectSelf resolves index 1 as the instance; the type name string is the label it
		// uses when reporting a wrong self.
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		// The Lua number is truncated to int before the call, so 2.5 is passed as 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// GetBoolean reads index 3 as the flag for the second parameter.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		int o = obj.GetPutRuneCountByQuality(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllRuneFetterActorInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The ArrayList goes back through PushObject as a single object. Lua receives the .NET
		// list itself rather than a table built here.
		System.Collections.ArrayList o = obj.GetAllRuneFetterActorInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRuneEffectValue(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// The float result is pushed as a Lua number.
		float o = obj.GetRuneEffectValue(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnlockQuality(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetUnlockQuality(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActorRuneInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The returned ActorRuneInfo goes to Lua through PushObject, the same way as other object
		// results.
		ActorRuneInfo o = obj.GetActorRuneInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRuneInfo(System.IntPtr L)
	{
		// Four slots: self plus three integers, read from indices 2 to 4 in parameter order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		RuneInfo o = obj.GetRuneInfo(arg0, arg1, arg2);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneQualityRuneInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		OneQualityRuneInfo o = obj.GetOneQualityRuneInfo(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateRuneInfo(System.IntPtr L)
	{
		// Five slots: self, three integers, and a RuneInfo object at index 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// GetNetObject fetches index 5 as a RuneInfo, so Lua must pass a RuneInfo object obtained
		// from C#, such as one returned by GetRuneInfo, not a plain Lua table.
		RuneInfo arg3 = (RuneInfo)LuaScriptMgr.GetNetObject(L, 5, typeof(RuneInfo));
		obj.UpdateRuneInfo(arg0, arg1, arg2, arg3);
		// UpdateRuneInfo pushes nothing, so a Lua caller gets no return values from it.
		return 0;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasActorCanCoverRune(System.IntPtr L)
	{
		// Only self is expected, so the Lua call takes no arguments: pkg:HasActorCanCoverRune().
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		// The result is an int and reaches Lua as a number, not a boolean. In Lua even 0 is
		// truthy, so a bare "if pkg:HasActorCanCoverRune() then" passes for every returned value;
		// callers must compare the number explicitly.
		int o = obj.HasActorCanCoverRune();
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCardIdCanPutRune(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		// Pushed as a Lua number, so Lua code receives a card id value rather than an object.
		int o = obj.GetCardIdCanPutRune();
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanCoverRuneByActorId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Boolean results are pushed as real Lua booleans, so unlike HasActorCanCoverRune they
		// work directly in Lua conditions.
		bool o = obj.CanCoverRuneByActorId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanPutRuneByActor(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Same single-integer-argument shape as CanCoverRuneByActorId, returning a Lua boolean.
		bool o = obj.CanPutRuneByActor(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneActorAllPutRuneEffect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetOneActorAllPutRuneEffect(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneActorAllPutRuneEffectWithoutTarget(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Same shape as GetOneActorAllPutRuneEffect: one truncated integer argument and an
		// ArrayList pushed back as one object.
		System.Collections.ArrayList o = obj.GetOneActorAllPutRuneEffectWithoutTarget(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanCover(System.IntPtr L)
	{
		// Self plus three integers; passing too few or too many from Lua raises an error before
		// the instance is even resolved.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		bool o = obj.CanCover(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsUnlockOneQualityRuneSlot(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Two integers after self, and the bool result is pushed as a Lua boolean.
		bool o = obj.IsUnlockOneQualityRuneSlot(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanUpdate(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// Three integers in, one Lua boolean out, following the same four-slot pattern as
		// CanCover.
		bool o = obj.CanUpdate(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPutRuneStar(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// The three integers are passed in stack order; swapping them in Lua swaps the parameters
		// here.
		int o = obj.GetPutRuneStar(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPutRuneRank(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// Same argument layout as GetPutRuneStar; the int result comes back as a Lua number.
		int o = obj.GetPutRuneRank(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPutRuneTotalExp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// Same argument layout as GetPutRuneStar; the int total is pushed as a Lua number.
		int o = obj.GetPutRuneTotalExp(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSlotState(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// The state comes back as a Lua number. As with any int result, 0 is truthy in Lua, so
		// callers must compare the value.
		int o = obj.GetSlotState(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasOperateRuneSlot(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		// Takes only self and returns a Lua boolean.
		bool o = obj.HasOperateRuneSlot();
		LuaScriptMgr.Push(L, o);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllSet(System.IntPtr L)
	{
		// Self plus one integer; after the call nothing is pushed.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// ClearAllSet returns void, so the callback's return value of 0 gives the Lua caller no
		// results.
		obj.ClearAllSet(arg0);
		return 0;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsReachGoal(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataRunePackage obj = (NDataRunePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRunePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// The last registered method follows the four-slot pattern: three truncated integers in, a
		// Lua boolean out.
		bool o = obj.IsReachGoal(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
