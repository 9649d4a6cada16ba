/*
 * Lets Lua scripts create NManagerScene objects and call their scene-switching and login methods.
 * Register publishes the bridge functions as the library "NManagerScene", with object as base type
 * and no fields. New builds an instance that scripts then call with method syntax. Every other
 * bridge function therefore takes the instance itself at stack index 1 and its real arguments from
 * index 2 on, so a method with one parameter checks for two values. Results are pushed back, and
 * the number of pushed values is returned.
 */
using System;

public class NManagerSceneWrap
{
	public NManagerSceneWrap()
	{
	}

	private static System.Type classType = typeof(NManagerScene);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CurrentSceneData", new LuaInterface.LuaCSFunction(CurrentSceneData)),
			new LuaMethod("TopSceneName", new LuaInterface.LuaCSFunction(TopSceneName)),
			new LuaMethod("OpenScene", new LuaInterface.LuaCSFunction(OpenScene)),
			new LuaMethod("OpenLoginScene", new LuaInterface.LuaCSFunction(OpenLoginScene)),
			new LuaMethod("OpenUpdateScene", new LuaInterface.LuaCSFunction(OpenUpdateScene)),
			new LuaMethod("HandleLogin", new LuaInterface.LuaCSFunction(HandleLogin)),
			new LuaMethod("LoginToGameScene", new LuaInterface.LuaCSFunction(LoginToGameScene)),
			new LuaMethod("OpenLobbyScene", new LuaInterface.LuaCSFunction(OpenLobbyScene)),
			new LuaMethod("OpenGameScene", new LuaInterface.LuaCSFunction(OpenGameScene)),
			new LuaMethod("OpenGuildFight", new LuaInterface.LuaCSFunction(OpenGuildFight)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNManagerScene)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NManagerScene", typeof(NManagerScene), regs, fields, typeof(object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNManagerScene(IntPtr L)
	{
		// Only a call with no arguments constructs an instance; any argument, for example
		// NManagerScene.New(1), leads to a Lua error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NManagerScene obj = new NManagerScene();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NManagerScene.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CurrentSceneData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Reads the instance at index 1, passing the class name it expects to find there.
		NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		NIntent o = obj.CurrentSceneData(arg0);
		// The NIntent result goes through PushObject, as the new instance does in New, rather than
		// through Push.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TopSceneName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
		System.String o = obj.TopSceneName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenScene(IntPtr L)
	{
		// Both overloads take two values, so the type of the value at index 2 picks one. A string
		// is checked first, then an NIntent; for example scene:OpenScene("x") takes the string
		// branch. Any other type or count raises a Lua error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerScene), typeof(System.String)))
		{
			NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			obj.OpenScene(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerScene), typeof(NIntent)))
		{
			NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
			NIntent arg0 = (NIntent)LuaScriptMgr.GetLuaObject(L, 2);
			obj.OpenScene(arg0);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NManagerScene.OpenScene");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenLoginScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
		obj.OpenLoginScene();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenUpdateScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
		obj.OpenUpdateScene();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HandleLogin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
		obj.HandleLogin();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoginToGameScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
		obj.LoginToGameScene();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenLobbyScene(IntPtr L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// A count of 1 means only the instance was passed, and the parameterless overload is
		// called. A count of 2 forwards index 2 as an untyped object read by GetVarObject, so any
		// Lua value is accepted there.
		if (count == 1)
		{
			NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
			obj.OpenLobbyScene();
			return 0;
		}
		else if (count == 2)
		{
			NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
			System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
			obj.OpenLobbyScene(arg0);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NManagerScene.OpenLobbyScene");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenGameScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
		// GetVarObject accepts any Lua value, so this bridge makes no type check on the argument
		// before it reaches OpenGameScene.
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.OpenGameScene(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenGuildFight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerScene obj = (NManagerScene)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerScene");
		// As in OpenGameScene, the second value is passed on as a plain object.
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.OpenGuildFight(arg0);
		return 0;
	}
}
