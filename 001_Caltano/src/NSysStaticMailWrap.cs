/*
 * Exposes NSysStaticMail to Lua with a zero-argument constructor, GetClassType and
 * SetCompetitionAwards. It is registered with no fields and with NData<NSysStaticMailList> as its
 * base type.
 */
using System;
using System.Collections;
using LuaInterface;

public class NSysStaticMailWrap
{
	public NSysStaticMailWrap()
	{
	}
	private static Type classType = typeof(NSysStaticMail);

	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("SetCompetitionAwards", SetCompetitionAwards),
			new LuaMethod("New", _CreateNSysStaticMail),
			new LuaMethod("GetClassType", GetClassType),
		};
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NSysStaticMail", typeof(NSysStaticMail), reg, fields, typeof(NData<NSysStaticMailList>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysStaticMail(IntPtr L)
	{
		// Any argument count other than zero raises the Lua error below instead of building an
		// object.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysStaticMail obj = new NSysStaticMail();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NSysStaticMail.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCompetitionAwards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysStaticMail obj = (NSysStaticMail)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysStaticMail");
		// The single argument is cast from a Lua number to int, so 2.5 becomes 2. The returned
		// ArrayList goes back as one object, not as a Lua table.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		ArrayList o = obj.SetCompetitionAwards(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
