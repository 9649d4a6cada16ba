/*
 * Exposes the Unity component NNumberAnimation to Lua scripts through LuaInterface. Register
 * builds method callbacks and field getter/setter pairs and passes them to
 * LuaScriptMgr.RegisterLib under the Lua name "NNumberAnimation", with MonoBehaviour as the base
 * type. Each callback reads its arguments from the Lua stack at L, then calls the matching member
 * on the component. It returns how many values it pushed back to Lua.
 */
using System;
using LuaInterface;

public class NNumberAnimationWrap
{
	/// <summary>
	/// Cached type object that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(NNumberAnimation);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetNull", SetNull),
			new LuaMethod("SetTargetNumber", SetTargetNumber),
			new LuaMethod("StopAnimation", StopAnimation),
			new LuaMethod("New", _CreateNNumberAnimation),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// TargetNumber and InitNumber have null getters, so Lua can assign them but has no reader
		// for them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("number", get_number, set_number),
			new LuaField("lerpTime", get_lerpTime, set_lerpTime),
			new LuaField("TargetNumber", null, set_TargetNumber),
			new LuaField("InitNumber", null, set_InitNumber),
		};

		LuaScriptMgr.RegisterLib(L, "NNumberAnimation", typeof(NNumberAnimation), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNNumberAnimation(IntPtr L)
	{
		// Lua has no way to construct this component. New always raises a Lua error, and the 0
		// return only fits the callback signature.
		LuaDLL.luaL_error(L, "NNumberAnimation class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_number(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NNumberAnimation self = (NNumberAnimation)o;

        // A null instance triggers a Lua error. The message distinguishes a Lua table, reported as
        // an unknown member, from any other value such as nil, reported as indexing a nil value.
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name number");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index number on a nil value");
            }
        }

        // The cast to UnityEngine.Object selects the Unity-object overload of Push for the
        // UILabel.
        LuaScriptMgr.Push(L, (UnityEngine.Object)self.number);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lerpTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NNumberAnimation self = (NNumberAnimation)o;

        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name lerpTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index lerpTime on a nil value");
            }
        }

        LuaScriptMgr.Push(L, self.lerpTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_number(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NNumberAnimation self = (NNumberAnimation)o;

        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name number");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index number on a nil value");
            }
        }

        // The new value is read from stack index 3, after the instance at index 1 and the field
        // key. It must be a UILabel.
        self.number = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lerpTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NNumberAnimation self = (NNumberAnimation)o;

        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name lerpTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index lerpTime on a nil value");
            }
        }

        // The Lua number is narrowed to float.
        self.lerpTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetNumber(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NNumberAnimation self = (NNumberAnimation)o;

        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name TargetNumber");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index TargetNumber on a nil value");
            }
        }

        // The int cast truncates toward zero, so assigning 7.9 from Lua stores 7.
        self.TargetNumber = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InitNumber(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NNumberAnimation self = (NNumberAnimation)o;

        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name InitNumber");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index InitNumber on a nil value");
            }
        }

        self.InitNumber = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNull(IntPtr L)
	{
		// Takes only the instance, with no further arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NNumberAnimation obj = (NNumberAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NNumberAnimation");
		obj.SetNull();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetNumber(IntPtr L)
	{
		// Requires exactly three arguments: the instance, the target number and a callback.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NNumberAnimation obj = (NNumberAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NNumberAnimation");
		// The target is truncated to int in the same way as the field setters.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		Callback arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		// A third argument that is not a Lua function is fetched as an existing .NET Callback
		// object. A Lua function is instead wrapped in a delegate that calls it with no arguments
		// whenever the component invokes the callback.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (Callback)LuaScriptMgr.GetNetObject(L, 3, typeof(Callback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = delegate()
			{
				func.Call();
			};
		}

		obj.SetTargetNumber(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAnimation(IntPtr L)
	{
		// Requires the instance plus one boolean, which is forwarded unchanged to the component.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NNumberAnimation obj = (NNumberAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NNumberAnimation");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.StopAnimation(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are converted with "as", so anything that is not a UnityEngine.Object
		// becomes null. Unity's == operator also treats destroyed objects as null, so two
		// destroyed objects, or two non-Unity values, compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		// Pushes the comparison result back as a Lua boolean, one return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
