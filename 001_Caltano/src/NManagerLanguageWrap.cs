/*
 * Exposes the NManagerLanguage text lookup class to Lua. Register binds a table of Lua-callable
 * functions and a read-only Instance field under the name NManagerLanguage. Each function reads
 * its arguments from the Lua stack, calls the matching static or instance method, pushes the
 * string or bool result and returns how many values it pushed. Static helpers take their key in
 * slot 1, while instance methods expect the object in slot 1 and their parameters after it.
 */
using System;
using LuaInterface;

public class NManagerLanguageWrap
{
	public NManagerLanguageWrap() { }
	
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
					new LuaMethod("ReInit", ReInit),
					new LuaMethod("TextByKeyAndValue", TextByKeyAndValue),
					new LuaMethod("TextByKeyAndIntValue", TextByKeyAndIntValue),
					new LuaMethod("ActivityByKeyAndValue", ActivityByKeyAndValue),
					new LuaMethod("TextByInt", TextByInt),
					new LuaMethod("Text", Text),
					new LuaMethod("ActivityText", ActivityText),
					new LuaMethod("GetRandomName", GetRandomName),
					new LuaMethod("GetStrReplacedFilterKey", NManagerLanguageWrap.GetStrReplacedFilterKey),
					new LuaMethod("isLawfulNickName", NManagerLanguageWrap.isLawfulNickName),
					new LuaMethod("New", _CreateNManagerLanguage),
					new LuaMethod("GetClassType", GetClassType),
		};
		
		// Instance has only a getter; its null setter means no assignment is registered for it
		// from Lua.
		LuaField[] fields = new LuaField[]
		{
				new LuaField("Instance", get_Instance, null),
		};
		
		LuaScriptMgr.RegisterLib(L, "NManagerLanguage", typeof(NManagerLanguage), regs, fields, typeof(System.Object));
	}
	
	/// <summary>
	/// Cached so that GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(NManagerLanguage);
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNManagerLanguage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// Only a call with no arguments builds an object. NManagerLanguage.New() passes, while
		// NManagerLanguage:New() passes the table as an argument, which makes count 1 and reaches
		// the error below.
		if (count == 0)
		{
			NManagerLanguage obj = new NManagerLanguage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: NManagerLanguage.New");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NManagerLanguage.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerLanguage obj = (NManagerLanguage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerLanguage");
		obj.ReInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TextByKeyAndValue(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The int form is tried before the string form, so a number key goes to the int overload.
		// count - 1 is how many values follow the key: TextByKeyAndValue(101, 'a', 5) gives count
		// 3 and two format values gathered from slot 2.
		if (LuaScriptMgr.CheckTypes(L, 1, typeof(int)) && LuaScriptMgr.CheckParamsType(L, typeof(object), 2, count - 1))
		{
			int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			string o = NManagerLanguage.TextByKeyAndValue(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (LuaScriptMgr.CheckTypes(L, 1, typeof(string)) && LuaScriptMgr.CheckParamsType(L, typeof(object), 2, count - 1))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			string o = NManagerLanguage.TextByKeyAndValue(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Reached when the first argument is neither an int nor a string, or when the trailing
		// values fail the check.
		LuaDLL.luaL_error(L, "invalid arguments to method: NManagerLanguage.TextByKeyAndValue");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TextByKeyAndIntValue(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Exactly two arguments are required. Unlike in TextByKeyAndValue, the string key is
		// tested first here, and the second argument must convert to an int array.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(int[])))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			int[] arg1 = LuaScriptMgr.GetArrayNumber<int>(L, 2);
			string o = NManagerLanguage.TextByKeyAndIntValue(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(int[])))
		{
			int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			int[] arg1 = LuaScriptMgr.GetArrayNumber<int>(L, 2);
			string o = NManagerLanguage.TextByKeyAndIntValue(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NManagerLanguage.TextByKeyAndIntValue");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActivityByKeyAndValue(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// This uses the same dispatch as TextByKeyAndValue: the int key is tried before the string
		// key, and every value after slot 1 is gathered into the params array.
		if (LuaScriptMgr.CheckTypes(L, 1, typeof(int)) && LuaScriptMgr.CheckParamsType(L, typeof(object), 2, count - 1))
		{
			int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			string o = NManagerLanguage.ActivityByKeyAndValue(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (LuaScriptMgr.CheckTypes(L, 1, typeof(string)) && LuaScriptMgr.CheckParamsType(L, typeof(object), 2, count - 1))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			string o = NManagerLanguage.ActivityByKeyAndValue(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NManagerLanguage.ActivityByKeyAndValue");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TextByInt(IntPtr L)
	{
		// Three arguments are required: the object, a string key and an int array.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerLanguage obj = (NManagerLanguage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerLanguage");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int[] arg1 = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		string o = obj.TextByInt(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Text(IntPtr L)
	{
		// There is no argument count check here. The values after the object and key are gathered,
		// count - 2 of them starting at slot 3, so obj:Text('k', a, b) has count 4 and passes two
		// values.
		int count = LuaDLL.lua_gettop(L);
		NManagerLanguage obj = (NManagerLanguage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerLanguage");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		object[] arg1 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		string o = obj.Text(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActivityText(IntPtr L)
	{
		// This mirrors Text: the object is in slot 1, the key in slot 2, and the remaining count -
		// 2 values form the params array.
		int count = LuaDLL.lua_gettop(L);
		NManagerLanguage obj = (NManagerLanguage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerLanguage");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		object[] arg1 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		string o = obj.ActivityText(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRandomName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerLanguage obj = (NManagerLanguage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerLanguage");
		string o = obj.GetRandomName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStrReplacedFilterKey(IntPtr L)
	{
		// This is a static call with only the string in slot 1; no object is read from the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = NManagerLanguage.GetStrReplacedFilterKey(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isLawfulNickName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The result is pushed as a Lua boolean, which gives the caller one return value.
		bool o = NManagerLanguage.isLawfulNickName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
