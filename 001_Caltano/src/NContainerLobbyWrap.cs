/*
 * Exposes the NContainerLobby lobby container to Lua scripts through LuaInterface. Register builds
 * one table of method callbacks and one of field accessors, then hands both to
 * LuaScriptMgr.RegisterLib under the global name "NContainerLobby". Each method callback reads its
 * arguments from the Lua stack, with slot 1 as the instance, and converts them to C# types. It
 * then calls the matching NContainerLobby member and returns the count of values it pushed back.
 * Field getters and setters check the receiver themselves and raise a Lua error if it is missing.
 * Register must run against a lua_State before scripts touch NContainerLobby, and apart from the
 * cached class type the callbacks keep no state between calls.
 */
using System;
using System.Collections;
using com.norbelio.common.proto.client;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Every member is static and the only field is the cached Type, so no callback holds state tied to
/// a particular Lua state or call.
/// </summary>
public class NContainerLobbyWrap
{
	/// <summary>
	/// Cached once and pushed by GetClassType, so every call hands Lua the same Type object for
	/// NContainerLobby.
	/// </summary>
	private static Type classType = typeof(NContainerLobby);

	/// <summary>
	/// MonoPInvokeCallback marks each static callback so ahead-of-time builds can marshal it as a
	/// LuaCSFunction passed to native Lua; a callback without it may not be callable on AOT
	/// platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNContainerLobby(IntPtr L)
	{
        // Bound to "New" in Register, so NContainerLobby.New() from Lua always ends in this error;
        // scripts must reach an existing instance, for example through the Instance field. The
        // return 0 only satisfies the LuaCSFunction signature.
        LuaDLL.luaL_error(L, "NContainerLobby class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Call once per lua_State before scripts use NContainerLobby. The strings below are the exact
	/// keys Lua code looks up, so renaming one breaks every script using it even though the C#
	/// still compiles.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with a static callback in this class. Besides the
		// instance methods, "New" and "GetClassType" are added, and "__eq" uses the Lua metamethod
		// name that serves the == operator.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OpenCommonDescTips", OpenCommonDescTips),
			new LuaMethod("CloseCommonDescTips", CloseCommonDescTips),
			new LuaMethod("EventLoadingFinish", EventLoadingFinish),
			new LuaMethod("RunView", RunView),
			new LuaMethod("CheckBriefChat", CheckBriefChat),
			new LuaMethod("LobbyMenuCanClick", LobbyMenuCanClick),
			new LuaMethod("CardSkillTab", CardSkillTab),
			new LuaMethod("CardInfoOpenTabIndex", CardInfoOpenTabIndex),
			new LuaMethod("CardCanAddSkillSlot", CardCanAddSkillSlot),
			new LuaMethod("PVPTab", PVPTab),
			new LuaMethod("LevelGodTab", LevelGodTab),
			new LuaMethod("CardEquipTab", CardEquipTab),
			new LuaMethod("CardCanQualityUp", CardCanQualityUp),
			new LuaMethod("CardCanStarUp", CardCanStarUp),
			new LuaMethod("CardCanEquip", CardCanEquip),
			new LuaMethod("ProfitPanelOpen", ProfitPanelOpen),
			new LuaMethod("ProfitWin", ProfitWin),
			new LuaMethod("ProfitFailure", ProfitFailure),
			new LuaMethod("TipNotBuyMore", TipNotBuyMore),
			new LuaMethod("TipFullHeart", TipFullHeart),
			new LuaMethod("TipTopUp", TipTopUp),
			new LuaMethod("ShowProfit", ShowProfit),
			new LuaMethod("ShowNextPanel", ShowNextPanel),
			new LuaMethod("RewarkLevelMap", RewarkLevelMap),
			new LuaMethod("EnterGodRoadLevel", EnterGodRoadLevel),
			new LuaMethod("EventBuyHeart", EventBuyHeart),
			new LuaMethod("OnBuyNoHeart", OnBuyNoHeart),
			new LuaMethod("OnChangePlayerName", OnChangePlayerName),
			new LuaMethod("EventBuyCourage", EventBuyCourage),
			new LuaMethod("OnBuyCouragePoint", OnBuyCouragePoint),
			new LuaMethod("OnBuyDailyCount", OnBuyDailyCount),
			new LuaMethod("CheckHeart", CheckHeart),
			new LuaMethod("OnBuyBecomeNumber", OnBuyBecomeNumber),
			new LuaMethod("OpenCloisterMap", OpenCloisterMap),
			new LuaMethod("GotoCloisterMap", GotoCloisterMap),
			new LuaMethod("OpenJunglingMap", OpenJunglingMap),
			new LuaMethod("OpenLevelMap", OpenLevelMap),
			new LuaMethod("OpenGodRoad", OpenGodRoad),
			new LuaMethod("OpenTrialMap", OpenTrialMap),
			new LuaMethod("ShowGetCard", ShowGetCard),
			new LuaMethod("ReturnHomePage", ReturnHomePage),
			new LuaMethod("OpenChargePanel", OpenChargePanel),
			new LuaMethod("SettingSound", SettingSound),
			new LuaMethod("PauseBackGroundMusicImmediately", PauseBackGroundMusicImmediately),
			new LuaMethod("PauseAndContinueBackGroundMusic", PauseAndContinueBackGroundMusic),
			new LuaMethod("GoldLack", GoldLack),
			new LuaMethod("RmbLack", RmbLack),
			new LuaMethod("VipLack", VipLack),
			new LuaMethod("OpenRewardInfo", OpenRewardInfo),
			new LuaMethod("CheckAwardData", CheckAwardData),
			new LuaMethod("OverLayerView", OverLayerView),
			new LuaMethod("ReplaceView", ReplaceView),
			new LuaMethod("GameSocketCloseLocalPush", GameSocketCloseLocalPush),
			new LuaMethod("CanKeyBackPanel", CanKeyBackPanel),
			new LuaMethod("CloseInputPanel", CloseInputPanel),
			new LuaMethod("New", _CreateNContainerLobby),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry gives a getter and a setter; Instance and LoadFinish pass null as the setter,
		// so Lua can read them but has no assignment path through this table.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("musicSourceName", get_musicSourceName, set_musicSourceName),
			new LuaField("musicSource", get_musicSource, set_musicSource),
			new LuaField("Instance", get_Instance, null),
			new LuaField("LoadFinish", get_LoadFinish, null),
			new LuaField("QualityOrStarStatus", get_QualityOrStarStatus, set_QualityOrStarStatus),
		};

		// NViewContainerBase goes in as the parent type for RegisterLib, so members registered for
		// that base stay reachable on NContainerLobby objects from Lua.
		LuaScriptMgr.RegisterLib(L, "NContainerLobby", typeof(NContainerLobby), regs, fields, typeof(NViewContainerBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
        // Returns 1 because exactly one value was pushed; Lua takes this count as the number of
        // results.
        LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_musicSourceName(IntPtr L)
	{
		// Slot 1 holds the receiver. GetLuaObject returns the C# object behind it, the cast throws
		// InvalidCastException for a non-null object of another type, and a nil receiver ends up
		// as null.
		object obj = null;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLobby o = (NContainerLobby)obj;

		if (o == null)
		{
			// On a null receiver the Lua type selects the message: a table in slot 1 reports an
			// unknown member, and any other value, typically nil, reports indexing a nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name musicSourceName");
			else
				LuaDLL.luaL_error(L, "attempt to index musicSourceName on a nil value");
		}

        // luaL_error raises a Lua error, so this push is reached with a non-null o.
        LuaScriptMgr.Push(L, o.musicSourceName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_musicSource(IntPtr L)
	{
		object obj = null;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLobby o = (NContainerLobby)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name musicSource");
			else
				LuaDLL.luaL_error(L, "attempt to index musicSource on a nil value");
		}

        // Pushes the AudioSource reference held by the instance, which may itself be null.
        LuaScriptMgr.Push(L, o.musicSource);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
        // Static member: no stack slot is read or checked, so this works whether Lua reaches it
        // through the class table or an instance, and it pushes whatever Instance currently holds,
        // null included.
        LuaScriptMgr.Push(L, NContainerLobby.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LoadFinish(IntPtr L)
	{
		object obj = null;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLobby o = (NContainerLobby)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name LoadFinish");
			else
				LuaDLL.luaL_error(L, "attempt to index LoadFinish on a nil value");
		}

        // Read-only from Lua, since Register gives LoadFinish no setter.
        LuaScriptMgr.Push(L, o.LoadFinish);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_QualityOrStarStatus(IntPtr L)
	{
		object obj = null;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLobby o = (NContainerLobby)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name QualityOrStarStatus");
			else
				LuaDLL.luaL_error(L, "attempt to index QualityOrStarStatus on a nil value");
		}

        // Pushed as a Lua boolean; set_QualityOrStarStatus writes the same flag back.
        LuaScriptMgr.Push(L, o.QualityOrStarStatus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_musicSourceName(IntPtr L)
	{
		object obj = null;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLobby o = (NContainerLobby)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name musicSourceName");
			else
				LuaDLL.luaL_error(L, "attempt to index musicSourceName on a nil value");
		}

		// Setters take the new value from slot 3 and skip slot 2, matching an (object, key, value)
		// assignment call. They return 0 because nothing is pushed back.
		o.musicSourceName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_musicSource(IntPtr L)
	{
		object obj = null;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLobby o = (NContainerLobby)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name musicSource");
			else
				LuaDLL.luaL_error(L, "attempt to index musicSource on a nil value");
		}

		// GetUnityObject reads slot 3 as a UnityEngine.AudioSource before the cast stores it on
		// the instance.
		o.musicSource = (UnityEngine.AudioSource)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioSource));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_QualityOrStarStatus(IntPtr L)
	{
		object obj = null;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLobby o = (NContainerLobby)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name QualityOrStarStatus");
			else
				LuaDLL.luaL_error(L, "attempt to index QualityOrStarStatus on a nil value");
		}

		// The flag is taken from slot 3 through GetBoolean before being stored.
		o.QualityOrStarStatus = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenCommonDescTips(IntPtr L)
	{
		// CheckArgsCount counts the receiver too, so 2 means self plus one argument. A call such
		// as lobby.OpenCommonDescTips(intent), written with a dot instead of a colon, leaves the
		// intent in slot 1, and the receiver lookup below fails.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf reads the receiver from slot 1, checked against the type name
		// "NContainerLobby"; every instance callback in this class starts with this same step.
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// GetNetObject reads slot 2 as a C# NIntent object.
		NIntent arg0 = (NIntent)LuaScriptMgr.GetNetObject(L, 2, typeof(NIntent));
		obj.OpenCommonDescTips(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloseCommonDescTips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.CloseCommonDescTips();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EventLoadingFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.EventLoadingFinish();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RunView(IntPtr L)
	{
		// Four slots: self, run mode, view name and intent, read in that order below.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// Lua numbers arrive as doubles. The int cast truncates toward zero, so 2.7 gives 2 and
		// -1.5 gives -1. The enum cast has no range check, so any integer becomes an EViewRunMode
		// value even if no named member matches.
		EViewRunMode arg0 = (EViewRunMode)((int)LuaScriptMgr.GetNumber(L, 2));
		// The view name in slot 3 is read as a string with GetLuaString.
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		NIntent arg2 = (NIntent)LuaScriptMgr.GetNetObject(L, 4, typeof(NIntent));
		obj.RunView(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckBriefChat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// Slot 2 is read as a boolean and passed straight through.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.CheckBriefChat(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LobbyMenuCanClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// The bool result is pushed, and returning 1 lets the Lua caller receive it.
		bool o = obj.LobbyMenuCanClick();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CardSkillTab(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool o = obj.CardSkillTab();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CardInfoOpenTabIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// The int result goes back to Lua as a number.
		int o = obj.CardInfoOpenTabIndex();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CardCanAddSkillSlot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// The slot index is truncated to an int the same way as the enum casts, so 1.9 becomes 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.CardCanAddSkillSlot(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PVPTab(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// The int result from PVPTab goes back to Lua as a number.
		int o = obj.PVPTab();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LevelGodTab(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool o = obj.LevelGodTab();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CardEquipTab(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool o = obj.CardEquipTab();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CardCanQualityUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool o = obj.CardCanQualityUp();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CardCanStarUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool o = obj.CardCanStarUp();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CardCanEquip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool o = obj.CardCanEquip();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProfitPanelOpen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool o = obj.ProfitPanelOpen();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProfitWin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool o = obj.ProfitWin();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProfitFailure(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool o = obj.ProfitFailure();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TipNotBuyMore(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Void methods return 0, so Lua sees no result from the call.
		obj.TipNotBuyMore(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TipFullHeart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.TipFullHeart(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TipTopUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.TipTopUp();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowProfit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// Slot 2 must hold a C# LevelEndData object, which GetNetObject converts before ShowProfit
		// receives it.
		LevelEndData arg0 = (LevelEndData)LuaScriptMgr.GetNetObject(L, 2, typeof(LevelEndData));
		obj.ShowProfit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowNextPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// The boolean in slot 2 is passed straight to ShowNextPanel.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowNextPanel(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RewarkLevelMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.RewarkLevelMap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnterGodRoadLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.EnterGodRoadLevel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EventBuyHeart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.EventBuyHeart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBuyNoHeart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.OnBuyNoHeart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnChangePlayerName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// Slot 2 may hold either a Lua function or a Callback delegate built on the C# side;
		// lua_type decides which conversion runs.
		Callback arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 // A value that is not a Lua function goes through GetNetObject as a C# Callback.
			 arg0 = (Callback)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback));
		}
		else
		{
			// A Lua function is kept as a LuaFunction reference inside a closure. When
			// NContainerLobby later invokes the delegate, the Lua function runs with no arguments
			// and its return values are discarded.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>
			{
				func.Call();
			};
		}

		obj.OnChangePlayerName(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EventBuyCourage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.EventBuyCourage();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBuyCouragePoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.OnBuyCouragePoint();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBuyDailyCount(IntPtr L)
	{
		// Three slots: self followed by two integers passed in order as arg0 and arg1.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.OnBuyDailyCount(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckHeart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Same delegate conversion as OnChangePlayerName, applied to slot 3 and the InfoDelegate
		// type.
		InfoDelegate arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(InfoDelegate));
		}
		else
		{
			// The closure wraps the LuaFunction in a parameterless delegate, and func.Call() runs
			// it with no arguments.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = () =>
			{
				func.Call();
			};
		}

		obj.CheckHeart(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBuyBecomeNumber(IntPtr L)
	{
		// Four slots: self, two integers, then the InfoDelegate or Lua function in slot 4.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		InfoDelegate arg2 = null;
		LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			 arg2 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 4, typeof(InfoDelegate));
		}
		else
		{
			// A Lua function in slot 4 is wrapped the same way, called with no arguments when
			// OnBuyBecomeNumber invokes the delegate.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = () =>
			{
				func.Call();
			};
		}

		obj.OnBuyBecomeNumber(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenCloisterMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.OpenCloisterMap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GotoCloisterMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.GotoCloisterMap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenJunglingMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.OpenJunglingMap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenLevelMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.OpenLevelMap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenGodRoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.OpenGodRoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenTrialMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.OpenTrialMap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowGetCard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// Both integers are truncated from Lua numbers before ShowGetCard receives them in slot
		// order.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.ShowGetCard(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnHomePage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.ReturnHomePage();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenChargePanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.OpenChargePanel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SettingSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// Slot 2 is cast to JpushType with the same truncation and no range check as the other
		// enum arguments; slot 3 supplies the on or off flag.
		JpushType arg0 = (JpushType)((int)LuaScriptMgr.GetNumber(L, 2));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SettingSound(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PauseBackGroundMusicImmediately(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.PauseBackGroundMusicImmediately(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PauseAndContinueBackGroundMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		// The two booleans keep their slot order: slot 2 becomes the first parameter and slot 3
		// the second.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.PauseAndContinueBackGroundMusic(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GoldLack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.GoldLack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RmbLack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.RmbLack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int VipLack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// The integer argument is truncated from the Lua number in slot 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.VipLack(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenRewardInfo(IntPtr L)
	{
		// No CheckArgsCount here: the stack size, receiver included, selects the C# overload. A
		// count of 3 means (list, tip), 4 adds a callback, and 5 adds an int after the callback.
		// For example, lobby:OpenRewardInfo(list, tip, fn) gives 4 and reaches the three-argument
		// overload.
		int count = LuaDLL.lua_gettop(L);

		if (count == 3)
		{
			NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
			// Slot 2 is read with GetNetObject as a C# ArrayList; the same read repeats in every
			// branch.
			ArrayList arg0 = (ArrayList)LuaScriptMgr.GetNetObject(L, 2, typeof(ArrayList));
			ERewardTip arg1 = (ERewardTip)((int)LuaScriptMgr.GetNumber(L, 3));
			obj.OpenRewardInfo(arg0, arg1);
			return 0;
		}
		else if (count == 4)
		{
			NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
			ArrayList arg0 = (ArrayList)LuaScriptMgr.GetNetObject(L, 2, typeof(ArrayList));
			ERewardTip arg1 = (ERewardTip)((int)LuaScriptMgr.GetNumber(L, 3));
			Callback arg2 = null;
			// Slot 4 is converted like the other delegate parameters: a Lua function is wrapped in
			// a no-argument closure, and anything else is read as a C# Callback.
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (Callback)LuaScriptMgr.GetNetObject(L, 4, typeof(Callback));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = () =>
				{
					func.Call();
				};
			}

			obj.OpenRewardInfo(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 5)
		{
			NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
			ArrayList arg0 = (ArrayList)LuaScriptMgr.GetNetObject(L, 2, typeof(ArrayList));
			ERewardTip arg1 = (ERewardTip)((int)LuaScriptMgr.GetNumber(L, 3));
			Callback arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (Callback)LuaScriptMgr.GetNetObject(L, 4, typeof(Callback));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = () =>
				{
					func.Call();
				};
			}

			// The extra int is read from slot 5, after the callback, and truncated like other
			// numeric arguments.
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			obj.OpenRewardInfo(arg0, arg1, arg2, arg3);
			return 0;
		}
		else
		{
			// Any other stack size, such as 2 when the tip argument is missing, ends in this Lua
			// error instead of a guessed overload.
			LuaDLL.luaL_error(L, "invalid arguments to method: NContainerLobby.OpenRewardInfo");
            return 0;
        }
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckAwardData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		NSysRankingAward o = obj.CheckAwardData();
        // The NSysRankingAward result is pushed with PushObject rather than Push, and Lua receives
        // whatever CheckAwardData returned, null included.
        LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OverLayerView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// Slot 2 holds the view name and slot 3 the NIntent; ReplaceView below reads the same
		// layout.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		NIntent arg1 = (NIntent)LuaScriptMgr.GetNetObject(L, 3, typeof(NIntent));
		obj.OverLayerView(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReplaceView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// Same argument layout as OverLayerView: view name in slot 2 and NIntent in slot 3.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		NIntent arg1 = (NIntent)LuaScriptMgr.GetNetObject(L, 3, typeof(NIntent));
		obj.ReplaceView(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GameSocketCloseLocalPush(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Slot 2 holds a string and slot 3 must hold a C# NRpcParams object.
		NRpcParams arg1 = (NRpcParams)LuaScriptMgr.GetNetObject(L, 3, typeof(NRpcParams));
		obj.GameSocketCloseLocalPush(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CanKeyBackPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		// The boolean answer from CanKeyBackPanel is returned to Lua as one result.
		bool o = obj.CanKeyBackPanel();
        LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloseInputPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerLobby obj = (NContainerLobby)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerLobby");
		obj.CloseInputPanel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Registered as "__eq", so it receives the two operands of a Lua == comparison in slots 1
		// and 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast gives null for any operand that is not a UnityEngine.Object, without
		// throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's == operator, which compares references and also counts a
		// destroyed object as equal to null. Two operands that are not UnityEngine.Object both
		// become null and therefore compare equal.
		bool o = (obj1 == obj2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
