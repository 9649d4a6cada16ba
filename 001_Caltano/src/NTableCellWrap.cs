/*
 * Exposes the NTableCell component to Lua with MonoBehaviour as base type: three instance methods,
 * a constructor that always errors, and an __eq metamethod. Instance callbacks fetch the cell with
 * GetUnityObjectSelf because it is a Unity object. __eq compares two values with Unity's equality
 * operator.
 */
using System;
using LuaInterface;

public class NTableCellWrap
{
	public NTableCellWrap()
	{
	}

	private static Type classType = typeof(NTableCell);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnStart", OnStart),
			new LuaMethod("DrawCell", DrawCell),
			new LuaMethod("CanDisable", CanDisable),
			new LuaMethod("New", _CreateNTableCell),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NTableCell", typeof(NTableCell), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNTableCell(IntPtr L)
	{
		// Unity components are added to GameObjects rather than built with new, so New only raises
		// an error.
		LuaDLL.luaL_error(L, "NTableCell class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTableCell obj = (NTableCell)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableCell");
		obj.OnStart();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DrawCell(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NTableCell obj = (NTableCell)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableCell");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// GetVarObject accepts any Lua value at slot 3, so DrawCell receives it as a plain object.
		System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		obj.DrawCell(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CanDisable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTableCell obj = (NTableCell)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableCell");
		bool o = obj.CanDisable();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast turns a value that is not a UnityEngine.Object into null instead of
        // throwing.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;

        // Unity overloads == for UnityEngine.Object, so a destroyed object compares equal to null.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
