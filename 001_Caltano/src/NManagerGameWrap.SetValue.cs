/*
 * Lua-callable entry points that forward to NManagerGame instance methods, as one part of the
 * NManagerGameWrap class. Each one checks the total argument count, in which the NManagerGame
 * object in stack slot 1 counts as the first argument. It then reads the parameters from slots 2
 * onward, calls the method, pushes any result, and returns the number of values pushed, 0 or 1.
 */
using System;
using LuaInterface;


public partial class NManagerGameWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenTipsByShopPageType(IntPtr L)
	{
		// Two arguments are required, the object plus the page type, so
		// obj:OpenTipsByShopPageType(3) passes the check.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OpenTipsByShopPageType(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIsOpenByRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		bool o = obj.GetIsOpenByRange();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRandomValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// Lua numbers arrive as doubles and the cast truncates toward zero, so a call with 1.9 and
		// 5.5 reaches GetRandomValue as (1, 5).
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetRandomValue(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AllSetValue(IntPtr L)
	{
		// Only the object is expected, and the return of 1 below tells Lua that one int was
		// pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int o = obj.AllSetValue();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SaveSetValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		obj.SaveSetValue();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushSetValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The number is cast to int and then to the enum; C# accepts any int in that cast, so a
		// value with no named JpushType member still reaches PushSetValue.
		com.norbelio.common.proto.client.JpushType arg0 = (com.norbelio.common.proto.client.JpushType)(int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.PushSetValue(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PopSetValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		com.norbelio.common.proto.client.JpushType arg0 = (com.norbelio.common.proto.client.JpushType)(int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.PopSetValue(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MaskTouchEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.MaskTouchEvent(arg0);
		return 0;
	}
}
