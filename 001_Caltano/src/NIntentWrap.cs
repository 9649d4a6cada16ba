/*
 * Exposes the NIntent class to Lua through LuaInterface. Register pairs each Lua-visible name with
 * a static callback and passes the table to LuaScriptMgr.RegisterLib under the name "NIntent".
 * Each callback reads its arguments from the Lua stack L, where index 1 is the NIntent instance
 * for instance methods. It then forwards them to the matching NIntent member, pushes any result
 * and returns how many values it pushed. New, Create and GetClassType take no instance.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NIntentWrap
{
	public static void Register(IntPtr L)
	{
        // "New" maps to _CreateNIntent, which calls the constructor, while "Create" maps to the
        // static NIntent.Create factory.
        LuaMethod[] regs = new LuaMethod[]
        {
			
			new LuaMethod("Push", Push),
			new LuaMethod("PushDouble", PushDouble),
			new LuaMethod("ChangeValue", ChangeValue),
			new LuaMethod("Remove", Remove),
			new LuaMethod("Value", Value),
			new LuaMethod("HaveKey", HaveKey),
			new LuaMethod("HaveValue", HaveValue),
			new LuaMethod("Clear", Clear),
			new LuaMethod("Count", Count),
			new LuaMethod("Create", Create),
			new LuaMethod("New", _CreateNIntent),
			new LuaMethod("GetClassType", GetClassType),
        };

        // No fields or properties are exposed, but RegisterLib still receives an empty array.
        LuaField[] fields = new LuaField[]
        {
        };

        LuaScriptMgr.RegisterLib(L, "NIntent", typeof(NIntent), regs, fields, typeof(System.Object));
	}

	static Type classType = typeof(NIntent);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNIntent(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts only a call with no arguments, such as NIntent.New(). Calling it with colon
		// syntax passes one argument, so it takes the error branch.
		if (count == 0)
		{
			NIntent obj = new NIntent();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error, so the return 0 only satisfies the C# signature.
			LuaDLL.luaL_error(L, "invalid arguments to method: NIntent.New");
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Push(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // The count of 3 includes self at index 1. The Int32 check comes first, so a numeric third
        // argument reaches Push(object, int) and any other value falls through to Push(object,
        // object).
        if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(NIntent), typeof(System.Object), typeof(System.Int32)))
        {
            NIntent self = (NIntent)LuaScriptMgr.GetNetObjectSelf(L, 1, "NIntent");
            System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
            // lua_tonumber yields a double, and the cast truncates it toward zero, so 2.9 becomes
            // 2.
            int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
            self.Push(arg0, arg1);
            return 0;
        }
        else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(NIntent), typeof(System.Object), typeof(System.Object)))
        {
            NIntent obj = (NIntent)LuaScriptMgr.GetNetObjectSelf(L, 1, "NIntent");
            System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
            System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
            obj.Push(arg0,arg1);
            return 0;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: NIntent.Push");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PushDouble(IntPtr L)
    {
        // The expected count of 3 is self plus the two values forwarded to PushDouble.
        LuaScriptMgr.CheckArgsCount(L, 3);
        NIntent obj = (NIntent)LuaScriptMgr.GetNetObjectSelf(L, 1, "NIntent");
        System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
        obj.PushDouble(arg0, arg1);
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeValue(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        NIntent obj = (NIntent)LuaScriptMgr.GetNetObjectSelf(L, 1, "NIntent");
        System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
        obj.ChangeValue(arg0, arg1);
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Remove(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NIntent obj = (NIntent)LuaScriptMgr.GetNetObjectSelf(L, 1, "NIntent");
        System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        // The bool result of Remove is returned to Lua as a boolean, and the callback reports one
        // return value.
        bool o = obj.Remove(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Value(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NIntent obj = (NIntent)LuaScriptMgr.GetNetObjectSelf(L, 1, "NIntent");
        System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        object o = obj.Value(arg0);
        // PushVarObject is used because Value returns an untyped object, which may be any type or
        // null.
        LuaScriptMgr.PushVarObject(L, o);
        return 1;
    }
    //HaveKey
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HaveKey(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NIntent obj = (NIntent)LuaScriptMgr.GetNetObjectSelf(L, 1, "NIntent");
        System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        bool o = obj.HaveKey(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    //HaveValue
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HaveValue(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NIntent obj = (NIntent)LuaScriptMgr.GetNetObjectSelf(L, 1, "NIntent");
        System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        bool o = obj.HaveValue(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    //Clear
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Clear(IntPtr L)
    {
        // Only self is expected. Clear returns nothing, so the callback reports zero results.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NIntent obj = (NIntent)LuaScriptMgr.GetNetObjectSelf(L, 1, "NIntent");
        obj.Clear();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Count(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NIntent obj = (NIntent)LuaScriptMgr.GetNetObjectSelf(L, 1, "NIntent");
        int o = obj.Count();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    //Create
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Create(IntPtr L)
    {
        // Create expects no arguments, so it must be called with dot syntax, as NIntent.Create().
        LuaScriptMgr.CheckArgsCount(L, 0);
        NIntent o = NIntent.Create();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }


}
