/*
 * Exposes the static configuration held by NGameConfig to Lua scripts as a library named
 * "NGameConfig". Register builds two tables: one maps method names to wrapper functions, the other
 * maps field names to getter/setter pairs. It hands both to LuaScriptMgr.RegisterLib. Each wrapper
 * is a native callback that reads its arguments from the Lua stack in L, calls or touches the
 * matching static member, pushes any result, and returns how many values it pushed. Fields
 * registered with a null setter, such as ServerUrl and ClientType, can be read from Lua but have
 * no assignment path here.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NGameConfigWrap
{
	/// <summary>
	/// Cached once so GetClassType can push the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(NGameConfig);

	/// <summary>
	/// Must run on a live Lua state before any script uses NGameConfig. The strings given here are
	/// the names Lua sees, so renaming one breaks scripts that use the old name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LanguageTTFName", LanguageTTFName),
			new LuaMethod("InitLanguageTTF", InitLanguageTTF),
			new LuaMethod("InitConfig", InitConfig),
			new LuaMethod("New", _CreateNGameConfig),
			new LuaMethod("GetClassType", GetClassType)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("BundleServerPath", get_BundleServerPath, set_BundleServerPath),
			new LuaField("OBBBundleServerPath", get_OBBBundleServerPath, set_OBBBundleServerPath),
			new LuaField("GFHost", get_GFHost, set_GFHost),
			new LuaField("GFAuth", get_GFAuth, set_GFAuth),
			new LuaField("GFServerlist", get_GFServerlist, set_GFServerlist),
			new LuaField("HostAndPort", get_HostAndPort, set_HostAndPort),
			new LuaField("UpdateUrl", get_UpdateUrl, set_UpdateUrl),
			new LuaField("Version", get_Version, set_Version),
			new LuaField("MyIpUrl", get_MyIpUrl, set_MyIpUrl),
			new LuaField("kNoticeUrl", get_kNoticeUrl, set_kNoticeUrl),
			new LuaField("ServerInfoUrl", get_ServerInfoUrl, null),
			new LuaField("ServerCheckUrl", get_ServerCheckUrl, null),
			new LuaField("ServerUrl", get_ServerUrl, null),
			new LuaField("ThirdOauthLoginUrl", get_ThirdOauthLoginUrl, null),
			new LuaField("ThirdOauthGuestLoginUrl", get_ThirdOauthGuestLoginUrl, null),
			new LuaField("Language", get_Language, set_Language),
			new LuaField("ClientType", get_ClientType, null)
		};

		// The typeof(object) argument is passed as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "NGameConfig", typeof(NGameConfig), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNGameConfig(IntPtr L)
	{
		// lua_gettop gives the number of arguments Lua passed. With none, a new NGameConfig is
		// pushed as one result. With any other count, a Lua error is raised instead.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NGameConfig obj = new NGameConfig();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NGameConfig.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes one value, so it returns 1 to tell Lua one result is on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BundleServerPath(IntPtr L)
	{
		// All getters follow this pattern: push the current static value and return 1. They take
		// no arguments from the stack.
		LuaScriptMgr.Push(L, NGameConfig.BundleServerPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OBBBundleServerPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.OBBBundleServerPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GFHost(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.GFHost);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GFAuth(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.GFAuth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GFServerlist(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.GFServerlist);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HostAndPort(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.HostAndPort);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpdateUrl(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.UpdateUrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Version(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.Version);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyIpUrl(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.MyIpUrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_kNoticeUrl(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.kNoticeUrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ServerInfoUrl(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.ServerInfoUrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ServerCheckUrl(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.ServerCheckUrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ServerUrl(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.ServerUrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ThirdOauthLoginUrl(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.ThirdOauthLoginUrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ThirdOauthGuestLoginUrl(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGameConfig.ThirdOauthGuestLoginUrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Language(IntPtr L)
	{
		// The enum is pushed as a plain integer, so Lua scripts compare Language against numbers
		// rather than named values.
		LuaScriptMgr.Push(L, (int)NGameConfig.Language);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ClientType(IntPtr L)
	{
		// ClientType is likewise exposed as an integer. There is no setter for it, so Lua can only
		// read it.
		LuaScriptMgr.Push(L, (int)NGameConfig.ClientType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BundleServerPath(IntPtr L)
	{
		// Setters read the assigned value from stack index 3, following the table and key slots
		// that precede it. They return 0 because they push nothing.
		NGameConfig.BundleServerPath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OBBBundleServerPath(IntPtr L)
	{
		NGameConfig.OBBBundleServerPath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GFHost(IntPtr L)
	{
		// Lua numbers arrive as double and the cast to int truncates toward zero. For example, an
		// assigned 7.9 stores 7 and -1.5 stores -1.
		NGameConfig.GFHost = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GFAuth(IntPtr L)
	{
		NGameConfig.GFAuth = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GFServerlist(IntPtr L)
	{
		NGameConfig.GFServerlist = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HostAndPort(IntPtr L)
	{
		NGameConfig.HostAndPort = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpdateUrl(IntPtr L)
	{
		NGameConfig.UpdateUrl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Version(IntPtr L)
	{
		NGameConfig.Version = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyIpUrl(IntPtr L)
	{
		NGameConfig.MyIpUrl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_kNoticeUrl(IntPtr L)
	{
		NGameConfig.kNoticeUrl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Language(IntPtr L)
	{
		// The number is truncated to int and then cast to ESystemLanguage without a range check.
		// For example, 2.6 becomes language value 2.
		NGameConfig.Language = (ESystemLanguage)(int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LanguageTTFName(IntPtr L)
	{
		// Requires an exact argument count of zero before calling through, then pushes the
		// returned string as one result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = NGameConfig.LanguageTTFName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitLanguageTTF(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Nothing is pushed, so 0 results go back to Lua.
		NGameConfig.InitLanguageTTF();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitConfig(IntPtr L)
	{
		// Same zero-argument check as the other method wrappers. The call's effects stay in
		// NGameConfig's static state, which the field getters above then read.
		LuaScriptMgr.CheckArgsCount(L, 0);
		NGameConfig.InitConfig();
		return 0;
	}
}
