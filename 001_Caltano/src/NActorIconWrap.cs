/*
 * Exposes NActorIcon components to Lua scripts. Register builds a table of method callbacks and a
 * table of property accessors, then passes both to LuaScriptMgr.RegisterLib under the name
 * NActorIcon, with MonoBehaviour given as the base type. Each callback reads its receiver from
 * stack slot 1 and converts the remaining slots to C# values. It then calls the matching
 * NActorIcon member and returns how many results it pushed back. Lua function arguments can be
 * wrapped in C# closures, so the icon can later invoke them as ActorIconDelegate callbacks.
 */
using UnityEngine;
using System;
using LuaInterface;

public class NActorIconWrap
{
	/// <summary>
	/// Type pushed to Lua by GetClassType; it is computed once, when the class is initialised.
	/// </summary>
	static Type classType = typeof(NActorIcon);

	/// <summary>
	/// Must run against a live Lua state before any script uses NActorIcon. The strings in regs and
	/// fields are the names Lua code sees, so renaming an entry changes the script-facing API even
	/// if the C# member keeps its name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetHeroListActorInfo", SetHeroListActorInfo),
			new LuaMethod("GetActorInfoByCustom", GetActorInfoByCustom),
			new LuaMethod("SetHeroName", SetHeroName),
			new LuaMethod("SetActorInfoById", SetActorInfoById),
			new LuaMethod("SetActorInfo", SetActorInfo),
			new LuaMethod("SetIconShader", SetIconShader),
			new LuaMethod("SetQuality", SetQuality),
			new LuaMethod("SetGradDelegate", SetGradDelegate),
			new LuaMethod("SetClickDelegate", SetClickDelegate),
			new LuaMethod("SetClickLuaFunction", SetClickLuaFunction),
			new LuaMethod("New", _CreateNActorIcon),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Each property pairs a getter with a setter, so all three are readable and writable from
		// Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Level", get_Level, set_Level),
			new LuaField("BoxEnable", get_BoxEnable, set_BoxEnable),
			new LuaField("IsGray", get_IsGray, set_IsGray),
		};

		LuaScriptMgr.RegisterLib(L, "NActorIcon", typeof(NActorIcon), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNActorIcon(IntPtr L)
	{
		// Calling New from Lua raises this error instead of building an instance, so scripts have
		// to reach icons through existing objects.
		LuaDLL.luaL_error(L, "NActorIcon class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns the cached Type as the single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIcon obj = (NActorIcon)o;

		// Slot 1 is the receiver. When it does not resolve to an NActorIcon, the error text
		// depends on what Lua passed: a table means the script indexed a member this wrapper does
		// not serve, and any other value is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Level");
			else
				LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Level);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BoxEnable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIcon obj = (NActorIcon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name BoxEnable");
			else
				LuaDLL.luaL_error(L, "attempt to index BoxEnable on a nil value");
		}

		LuaScriptMgr.Push(L, obj.BoxEnable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGray(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIcon obj = (NActorIcon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsGray");
			else
				LuaDLL.luaL_error(L, "attempt to index IsGray on a nil value");
		}

		LuaScriptMgr.Push(L, obj.IsGray);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIcon obj = (NActorIcon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Level");
			else
				LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
		}

		// In a property assignment, slot 1 holds the target and slot 3 holds the new value, so
		// Level is read from slot 3 as a string.
		obj.Level = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BoxEnable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIcon obj = (NActorIcon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name BoxEnable");
			else
				LuaDLL.luaL_error(L, "attempt to index BoxEnable on a nil value");
		}

		// Like Level, the value comes from slot 3, but here it is converted as a boolean.
		obj.BoxEnable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsGray(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIcon obj = (NActorIcon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsGray");
			else
				LuaDLL.luaL_error(L, "attempt to index IsGray on a nil value");
		}

		obj.IsGray = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHeroListActorInfo(IntPtr L)
	{
		// Requires exactly two stack values: the receiver and one number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf resolves slot 1 to the NActorIcon whose method is being called.
		NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
		// Lua numbers arrive as doubles, and the cast truncates toward zero, so 3.9 becomes 3 and
		// -2.5 becomes -2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetHeroListActorInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActorInfoByCustom(IntPtr L)
	{
		// Requires five stack values: the receiver plus four integers, each truncated the same
		// way.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.GetActorInfoByCustom(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHeroName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Unlike most calls here, this one returns something: the string from
		// NActorIcon.SetHeroName goes back to Lua as one result.
		string o = obj.SetHeroName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActorInfoById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetActorInfoById(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActorInfo(IntPtr L)
	{
		// The overload is chosen by stack size, receiver included. icon:SetActorInfo(7) gives 2
		// and calls the int form, while icon:SetActorInfo(name, a, b, c) gives 5 and calls the
		// string-plus-three-ints form. Any other count raises the error below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			obj.SetActorInfo(arg0);
			return 0;
		}
		else if (count == 5)
		{
			NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			obj.SetActorInfo(arg0, arg1, arg2, arg3);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NActorIcon.SetActorInfo");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIconShader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetIconShader(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetQuality(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGradDelegate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
		ActorIconDelegate arg0 = null;
		// Each handler slot may hold either a Lua function or an ActorIconDelegate object already
		// on the stack. A Lua function is wrapped in a closure that calls it with no arguments,
		// and the closure keeps the LuaFunction reference for as long as the icon holds the
		// delegate.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (ActorIconDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(ActorIconDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () => 
			{
				func.Call();
			};
		}

		// The second handler, in slot 3, is converted exactly as slot 2 was.
		ActorIconDelegate arg1 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (ActorIconDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(ActorIconDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = () => 
			{
				func.Call();
			};
		}

		obj.SetGradDelegate(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetClickDelegate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
		// Uses the same conversion as SetGradDelegate's first handler, with a single handler slot.
		ActorIconDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (ActorIconDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(ActorIconDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () => 
			{
				func.Call();
			};
		}

		obj.SetClickDelegate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetClickLuaFunction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorIcon obj = (NActorIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIcon");
		// Passes the LuaFunction itself rather than a wrapping delegate, leaving NActorIcon to
		// decide how to invoke it.
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.SetClickLuaFunction(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through the as cast, so two such
		// values compare equal. The comparison uses UnityEngine.Object's equality operator rather
		// than plain reference equality.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
