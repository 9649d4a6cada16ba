/*
 * Exposes NContainerGame to Lua scripts as a library of static C# callbacks. Register builds one
 * table of method entries and one of field accessors, then hands both to LuaScriptMgr.RegisterLib
 * under the name NContainerGame, with NViewContainerBase given as the base type. Each callback
 * receives only the Lua state pointer, reads its arguments from fixed stack slots, calls the
 * matching member on the game object and pushes any results back, returning how many it pushed.
 * Field accessors resolve the object in slot 1 themselves and raise a Lua error naming the member
 * when nothing maps there; methods fetch the object through GetUnityObjectSelf instead. Lua
 * functions passed where an InfoDelegate is expected are wrapped in closures so C# can later call
 * back into Lua.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using com.norbelio.common.proto.client;

/// <summary>
/// Holds only static members. Every callback works on the NContainerGame object that Lua passes on
/// the stack, so no state is kept between calls apart from the cached type below.
/// </summary>
public class NContainerGameWrap
{
	/// <summary>
	/// Cached for the class and returned by GetClassType, so each call pushes the same Type object.
	/// </summary>
	static Type classType = typeof(NContainerGame);

	/// <summary>
	/// Until this runs against a given Lua state, scripts in that state cannot reach NContainerGame
	/// members through these callbacks. The two arrays below are what RegisterLib binds.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible name to its callback, so scripts must spell these names exactly.
		// New is bound to a callback that only raises an error. __eq is the metamethod Lua
		// consults for == on values of this kind.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsBossLevel", IsBossLevel),
			new LuaMethod("Is3Star", Is3Star),
			new LuaMethod("OpenMenu", OpenMenu),
			new LuaMethod("CloseMenu", CloseMenu),
			new LuaMethod("SyncUseSkill", SyncUseSkill),
			new LuaMethod("SetBarrageSelect", SetBarrageSelect),
			new LuaMethod("SetBarrageText", SetBarrageText),
			new LuaMethod("SetBarrageBtnState", SetBarrageBtnState),
			new LuaMethod("GetGuildBossBlood", GetGuildBossBlood),
			new LuaMethod("SyncGuildBossBlood", SyncGuildBossBlood),
			new LuaMethod("ShowRank", ShowRank),
			new LuaMethod("SetBarrage", SetBarrage),
			new LuaMethod("BloodUpdate", BloodUpdate),
			new LuaMethod("BloodShow", BloodShow),
			new LuaMethod("PassPhaseShow", PassPhaseShow),
			new LuaMethod("UpdateTurn", UpdateTurn),
			new LuaMethod("GetSkillObj", GetSkillObj),
			new LuaMethod("GetGold", GetGold),
			new LuaMethod("GetHitNum", GetHitNum),
			new LuaMethod("GetMonsterSpeak", GetMonsterSpeak),
			new LuaMethod("RecoverHitNum", RecoverHitNum),
			new LuaMethod("RecoverMonsterSpeak", RecoverMonsterSpeak),
			new LuaMethod("RecoverGold", RecoverGold),
			new LuaMethod("MoveGoldIcon", MoveGoldIcon),
			new LuaMethod("AddDrop", AddDrop),
			new LuaMethod("AddCombo", AddCombo),
			new LuaMethod("FindTreasureUI", FindTreasureUI),
			new LuaMethod("HideCombo", HideCombo),
			new LuaMethod("TurnShowPhaseLabel", TurnShowPhaseLabel),
			new LuaMethod("InitTurn", InitTurn),
			new LuaMethod("UpdateTurnCount", UpdateTurnCount),
			new LuaMethod("InitPVPTimer", InitPVPTimer),
			new LuaMethod("ClosePVPTimer", ClosePVPTimer),
			new LuaMethod("ShowPVPTimerLabel", ShowPVPTimerLabel),
			new LuaMethod("BeginTurn", BeginTurn),
			new LuaMethod("ResetTurn", ResetTurn),
			new LuaMethod("SetHeroAttack", SetHeroAttack),
			new LuaMethod("SetHeroASkill", SetHeroASkill),
			new LuaMethod("GetRootPanel", GetRootPanel),
			new LuaMethod("NGUIPointToWorld", NGUIPointToWorld),
			new LuaMethod("WorldToNGUIPoint", WorldToNGUIPoint),
			new LuaMethod("ScreenToNGUIPoint", ScreenToNGUIPoint),
			new LuaMethod("NGUIToScreenPoint", NGUIToScreenPoint),
			new LuaMethod("ChangeStageState", ChangeStageState),
			new LuaMethod("GameSocketCloseLocalPush", GameSocketCloseLocalPush),
			new LuaMethod("IntroRound", IntroRound),
			new LuaMethod("SetIntroRound", SetIntroRound),
			new LuaMethod("CompleteIntro", CompleteIntro),
			new LuaMethod("UIGuildPlayMe", UIGuildPlayMe),
			new LuaMethod("UIGuideTurnMe", UIGuideTurnMe),
			new LuaMethod("UIGuideTurnEnemy", UIGuideTurnEnemy),
			new LuaMethod("UIGuideGameStart", UIGuideGameStart),
			new LuaMethod("UIAttackStart", UIAttackStart),
			new LuaMethod("UIGuideGameEnd", UIGuideGameEnd),
			new LuaMethod("UIFSkillState", UIFSkillState),
			new LuaMethod("UIGuideCollideSame", UIGuideCollideSame),
			new LuaMethod("UIGuideCollideDiff", UIGuideCollideDiff),
			new LuaMethod("UIGuideCollideWeakPoint", UIGuideCollideWeakPoint),
			new LuaMethod("UIPhaseStart", UIPhaseStart),
			new LuaMethod("UIPhaseEnd", UIPhaseEnd),
			new LuaMethod("UIGuideDropTreasure", UIGuideDropTreasure),
			new LuaMethod("CurrentActorId", CurrentActorId),
			new LuaMethod("ActorSkillCdEmpty", ActorSkillCdEmpty),
			new LuaMethod("FakeGuestureOnPress", FakeGuestureOnPress),
			new LuaMethod("FakeGuestureOnDir", FakeGuestureOnDir),
			new LuaMethod("FakeGuestureOnRelease", FakeGuestureOnRelease),
			new LuaMethod("CheckHpMp", CheckHpMp),
			new LuaMethod("New", _CreateNContainerGame),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Pairs each member name with a getter and a setter. A null setter leaves that member with
		// no write path from Lua; this holds for Instance, playerControl, pvpBlood, IsBossPhase
		// and GamePlayMe. Instance is read from the type rather than from an object on the stack.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("m_pUICam", get_m_pUICam, set_m_pUICam),
			new LuaField("fakeGesture", get_fakeGesture, set_fakeGesture),
			new LuaField("panelBoss", get_panelBoss, set_panelBoss),
			new LuaField("inputControl", get_inputControl, set_inputControl),
			new LuaField("guildDamageShow", get_guildDamageShow, set_guildDamageShow),
			new LuaField("uiAPVPBeginPhase", get_uiAPVPBeginPhase, set_uiAPVPBeginPhase),
			new LuaField("uiAPVPEndPhase", get_uiAPVPEndPhase, set_uiAPVPEndPhase),
			new LuaField("selfPlayerIndex", get_selfPlayerIndex, set_selfPlayerIndex),
			new LuaField("isdrop", get_isdrop, set_isdrop),
			new LuaField("hitAllNumber", get_hitAllNumber, set_hitAllNumber),
			new LuaField("waitPlayerTime", get_waitPlayerTime, set_waitPlayerTime),
			new LuaField("isShowWaiting", get_isShowWaiting, set_isShowWaiting),
			new LuaField("goldQueue", get_goldQueue, set_goldQueue),
			new LuaField("numObjQueue", get_numObjQueue, set_numObjQueue),
			new LuaField("skillObjQueue", get_skillObjQueue, set_skillObjQueue),
			new LuaField("monsterSpeak", get_monsterSpeak, set_monsterSpeak),
			new LuaField("Instance", get_Instance, null),
			new LuaField("playerControl", get_playerControl, null),
			new LuaField("pvpBlood", get_pvpBlood, null),
			new LuaField("RoundLimit", get_RoundLimit, set_RoundLimit),
			new LuaField("CurrentRound", get_CurrentRound, set_CurrentRound),
			new LuaField("IsBossPhase", get_IsBossPhase, null),
			new LuaField("MonsterSpeakNum", get_MonsterSpeakNum, set_MonsterSpeakNum),
			new LuaField("GameRound", get_GameRound, set_GameRound),
			new LuaField("GamePhase", get_GamePhase, set_GamePhase),
			new LuaField("GameTurnStartCount", get_GameTurnStartCount, set_GameTurnStartCount),
			new LuaField("GameTurnState", get_GameTurnState, set_GameTurnState),
			new LuaField("GamePlayMe", get_GamePlayMe, null),
			new LuaField("GameEnd", get_GameEnd, set_GameEnd),
			new LuaField("GameResult", get_GameResult, set_GameResult),
			new LuaField("GameFSkill", get_GameFSkill, set_GameFSkill),
			new LuaField("GameWeakPoint", get_GameWeakPoint, set_GameWeakPoint),
			new LuaField("GameDiffType", get_GameDiffType, set_GameDiffType),
		};

		// The name string is what scripts use to reach these members. Passing NViewContainerBase
		// as the base type links this binding to the parent class's binding.
		LuaScriptMgr.RegisterLib(L, "NContainerGame", typeof(NContainerGame), regs, fields, typeof(NViewContainerBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNContainerGame(IntPtr L)
	{
		// Raises the error at the script's call site with this message.
		LuaDLL.luaL_error(L, "NContainerGame class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_pUICam(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The cast yields null when nothing maps. It throws InvalidCastException if slot 1 maps to
		// an object of some other type.
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			// Consulted only on the failure path, and only to choose the wording of the error.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pUICam");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pUICam on a nil value");
			}
		}

		// Pushes the Camera reference as the single result. The return value of 1 tells Lua how
		// many values the callback left on the stack.
		LuaScriptMgr.Push(L, obj.m_pUICam);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fakeGesture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fakeGesture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fakeGesture on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fakeGesture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_panelBoss(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name panelBoss");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index panelBoss on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.panelBoss);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inputControl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inputControl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inputControl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.inputControl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guildDamageShow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guildDamageShow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guildDamageShow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.guildDamageShow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiAPVPBeginPhase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uiAPVPBeginPhase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uiAPVPBeginPhase on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.uiAPVPBeginPhase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiAPVPEndPhase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uiAPVPEndPhase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uiAPVPEndPhase on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.uiAPVPEndPhase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_selfPlayerIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name selfPlayerIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index selfPlayerIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.selfPlayerIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isdrop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isdrop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isdrop on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isdrop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hitAllNumber(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitAllNumber");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitAllNumber on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hitAllNumber);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_waitPlayerTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name waitPlayerTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index waitPlayerTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.waitPlayerTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isShowWaiting(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowWaiting");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowWaiting on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isShowWaiting);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_goldQueue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name goldQueue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index goldQueue on a nil value");
			}
		}

		// Scripts get the Queue object itself and work with it through whatever members the
		// binding exposes for that type.
		LuaScriptMgr.PushObject(L, obj.goldQueue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_numObjQueue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name numObjQueue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index numObjQueue on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.numObjQueue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillObjQueue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillObjQueue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillObjQueue on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.skillObjQueue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_monsterSpeak(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name monsterSpeak");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index monsterSpeak on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.monsterSpeak);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, NContainerGame.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playerControl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerControl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerControl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.playerControl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pvpBlood(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pvpBlood");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pvpBlood on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.pvpBlood);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RoundLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RoundLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RoundLimit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.RoundLimit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentRound(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentRound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentRound on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CurrentRound);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsBossPhase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsBossPhase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsBossPhase on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsBossPhase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MonsterSpeakNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MonsterSpeakNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MonsterSpeakNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MonsterSpeakNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameRound(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameRound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameRound on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GameRound);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GamePhase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GamePhase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GamePhase on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GamePhase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameTurnStartCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameTurnStartCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameTurnStartCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GameTurnStartCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameTurnState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameTurnState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameTurnState on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GameTurnState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GamePlayMe(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GamePlayMe");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GamePlayMe on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GamePlayMe);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameEnd on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GameEnd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameResult(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameResult");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameResult on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GameResult);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameFSkill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameFSkill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameFSkill on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GameFSkill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameWeakPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameWeakPoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameWeakPoint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GameWeakPoint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameDiffType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameDiffType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameDiffType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GameDiffType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_pUICam(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pUICam");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pUICam on a nil value");
			}
		}

		// GetUnityObject is told to expect a Camera. The cast then throws if the returned object
		// is some other type. Returning 0 means no results for Lua.
		obj.m_pUICam = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fakeGesture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fakeGesture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fakeGesture on a nil value");
			}
		}

		// Replaces the NFakeGesture reference with the component taken from slot 3.
		obj.fakeGesture = (NFakeGesture)LuaScriptMgr.GetUnityObject(L, 3, typeof(NFakeGesture));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_panelBoss(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name panelBoss");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index panelBoss on a nil value");
			}
		}

		// Stores the NUIPanelBoss taken from slot 3.
		obj.panelBoss = (NUIPanelBoss)LuaScriptMgr.GetUnityObject(L, 3, typeof(NUIPanelBoss));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inputControl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inputControl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inputControl on a nil value");
			}
		}

		// Stores the NUIInputControl taken from slot 3.
		obj.inputControl = (NUIInputControl)LuaScriptMgr.GetUnityObject(L, 3, typeof(NUIInputControl));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guildDamageShow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guildDamageShow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guildDamageShow on a nil value");
			}
		}

		// Stores the NUIGuilderDamageShow taken from slot 3.
		obj.guildDamageShow = (NUIGuilderDamageShow)LuaScriptMgr.GetUnityObject(L, 3, typeof(NUIGuilderDamageShow));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiAPVPBeginPhase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uiAPVPBeginPhase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uiAPVPBeginPhase on a nil value");
			}
		}

		// Both phase setters request NUIAPVPPerPhase, so either member can receive any object of
		// that type.
		obj.uiAPVPBeginPhase = (NUIAPVPPerPhase)LuaScriptMgr.GetUnityObject(L, 3, typeof(NUIAPVPPerPhase));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiAPVPEndPhase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uiAPVPEndPhase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uiAPVPEndPhase on a nil value");
			}
		}

		// Stores the end-phase object taken from slot 3.
		obj.uiAPVPEndPhase = (NUIAPVPPerPhase)LuaScriptMgr.GetUnityObject(L, 3, typeof(NUIAPVPPerPhase));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_selfPlayerIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name selfPlayerIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index selfPlayerIndex on a nil value");
			}
		}

		// The int cast truncates toward zero, so a Lua value of 2.7 is stored as 2 and -1.5 as -1.
		obj.selfPlayerIndex = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isdrop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isdrop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isdrop on a nil value");
			}
		}

		// GetBoolean reads slot 3 as a boolean for the isdrop flag.
		obj.isdrop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hitAllNumber(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitAllNumber");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitAllNumber on a nil value");
			}
		}

		// Narrowing to Single keeps about seven significant digits. For example, 123456789 from
		// Lua is stored as 123456792, the nearest float.
		obj.hitAllNumber = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_waitPlayerTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name waitPlayerTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index waitPlayerTime on a nil value");
			}
		}

		// Stores the wait time as a Single, with the same precision limit as hitAllNumber.
		obj.waitPlayerTime = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isShowWaiting(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowWaiting");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowWaiting on a nil value");
			}
		}

		// Stores the isShowWaiting flag.
		obj.isShowWaiting = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_goldQueue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name goldQueue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index goldQueue on a nil value");
			}
		}

		// Assigns a new Queue reference rather than changing the old queue's contents. Items in
		// the previous queue are then no longer reachable through goldQueue. Slot 3 must resolve
		// to this exact generic type.
		obj.goldQueue = (System.Collections.Generic.Queue<NGoldItem>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Queue<NGoldItem>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_numObjQueue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name numObjQueue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index numObjQueue on a nil value");
			}
		}

		// Replaces numObjQueue the same way, expecting a Queue of NNumItem.
		obj.numObjQueue = (System.Collections.Generic.Queue<NNumItem>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Queue<NNumItem>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillObjQueue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillObjQueue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillObjQueue on a nil value");
			}
		}

		// Replaces skillObjQueue, expecting a Queue of UITexture.
		obj.skillObjQueue = (System.Collections.Generic.Queue<UITexture>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Queue<UITexture>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_monsterSpeak(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name monsterSpeak");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index monsterSpeak on a nil value");
			}
		}

		// Replaces monsterSpeak, expecting a Queue of NMonsterSpeakItem.
		obj.monsterSpeak = (System.Collections.Generic.Queue<NMonsterSpeakItem>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Queue<NMonsterSpeakItem>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RoundLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RoundLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RoundLimit on a nil value");
			}
		}

		// Any int is accepted. The wrapper checks no range and does not compare it with
		// CurrentRound.
		obj.RoundLimit = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentRound(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentRound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentRound on a nil value");
			}
		}

		// Stores CurrentRound as given, truncated like the other integer setters. A value above
		// RoundLimit is not rejected here.
		obj.CurrentRound = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MonsterSpeakNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MonsterSpeakNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MonsterSpeakNum on a nil value");
			}
		}

		// Overwrites the monster speak counter with the truncated Lua number.
		obj.MonsterSpeakNum = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameRound(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameRound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameRound on a nil value");
			}
		}

		// Stores the game round.
		obj.GameRound = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GamePhase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GamePhase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GamePhase on a nil value");
			}
		}

		// Stores the phase number. IsBossPhase stays read-only even though the phase is writable.
		obj.GamePhase = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameTurnStartCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameTurnStartCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameTurnStartCount on a nil value");
			}
		}

		// Stores the turn start count.
		obj.GameTurnStartCount = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameTurnState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameTurnState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameTurnState on a nil value");
			}
		}

		// Stores the turn state as a raw integer.
		obj.GameTurnState = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameEnd on a nil value");
			}
		}

		// Sets GameEnd from a Lua boolean.
		obj.GameEnd = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameResult(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameResult");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameResult on a nil value");
			}
		}

		// Sets GameResult from a Lua boolean.
		obj.GameResult = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameFSkill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameFSkill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameFSkill on a nil value");
			}
		}

		// Sets GameFSkill from a Lua boolean.
		obj.GameFSkill = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameWeakPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameWeakPoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameWeakPoint on a nil value");
			}
		}

		// Sets GameWeakPoint from a Lua boolean.
		obj.GameWeakPoint = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameDiffType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGame obj = (NContainerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameDiffType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameDiffType on a nil value");
			}
		}

		// Stores the difficulty type as a truncated integer.
		obj.GameDiffType = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBossLevel(IntPtr L)
	{
		// The count passed to CheckArgsCount includes the object itself in slot 1. Scripts
		// therefore call with a colon, as in obj:IsBossLevel(), which passes exactly 1 argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike the field accessors, methods resolve the object through GetUnityObjectSelf and
		// name the expected class for that lookup.
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		System.Boolean o = obj.IsBossLevel();
		// The bool result reaches Lua as a boolean, and the return value of 1 reports one result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Is3Star(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Same shape as IsBossLevel: no arguments besides self, one boolean result.
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		System.Boolean o = obj.Is3Star();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenMenu(IntPtr L)
	{
		// A count of 2 means self plus one NIntent.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// NIntent is fetched with GetNetObject, the path for plain C# objects, instead of
		// GetUnityObject.
		NIntent arg0 = (NIntent)LuaScriptMgr.GetNetObject(L, 2, typeof(NIntent));
		obj.OpenMenu(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseMenu(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		obj.CloseMenu();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SyncUseSkill(IntPtr L)
	{
		// Self, an int and a bool. For example, obj:SyncUseSkill(3, true) passes 3 and true
		// through unchanged.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SyncUseSkill(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBarrageSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetBarrageSelect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBarrageText(IntPtr L)
	{
		// Both arguments are truncated to int in slot order, so the first Lua argument becomes
		// arg0.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		obj.SetBarrageText(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBarrageBtnState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Takes no arguments besides self and returns nothing.
		obj.SetBarrageBtnState();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuildBossBlood(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// The Single result is pushed back as a Lua number.
		System.Single o = obj.GetGuildBossBlood();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SyncGuildBossBlood(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		// Anything that is not a Lua function, nil included, goes through GetNetObject as an
		// InfoDelegate.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The closure captures the LuaFunction, so it stays referenced for as long as the C#
			// side keeps the delegate. Each invocation calls into Lua with no arguments and
			// discards any values the function returns.
			arg0 = () =>{ func.Call();};
		}
		
		obj.SyncGuildBossBlood(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Slot 2 must resolve to this generic List of GuildPvePlayerDamage records from the
		// imported protocol namespace.
		System.Collections.Generic.List<com.norbelio.common.proto.client.GuildPvePlayerDamage> arg0 = (System.Collections.Generic.List<com.norbelio.common.proto.client.GuildPvePlayerDamage>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<com.norbelio.common.proto.client.GuildPvePlayerDamage>));
		obj.ShowRank(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBarrage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// A single boolean turns the barrage on or off. SetBarrageSelect has the same shape.
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetBarrage(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BloodUpdate(IntPtr L)
	{
		// A count of 4 means self, two Singles and a bool, read from slots 2, 3 and 4 in that
		// order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		System.Single arg0 = (System.Single)LuaScriptMgr.GetNumber(L, 2);
		System.Single arg1 = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 4);
		obj.BloodUpdate(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BloodShow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// BloodShow and PassPhaseShow take only self.
		obj.BloodShow();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PassPhaseShow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		obj.PassPhaseShow();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTurn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// The turn number is truncated to int before UpdateTurn gets it.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateTurn(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Returns a UITexture, the item type held in skillObjQueue.
		UITexture o = obj.GetSkillObj();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGold(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// GetGold hands out an NGoldItem, the same type that goldQueue holds and RecoverGold takes
		// back.
		NGoldItem o = obj.GetGold();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHitNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// GetHitNum returns an NNumItem, the type RecoverHitNum accepts.
		NNumItem o = obj.GetHitNum();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMonsterSpeak(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Returns an NMonsterSpeakItem, matching RecoverMonsterSpeak.
		NMonsterSpeakItem o = obj.GetMonsterSpeak();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecoverHitNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// The item comes from slot 2 through GetUnityObject, so it must resolve to an NNumItem
		// Unity object.
		NNumItem arg0 = (NNumItem)LuaScriptMgr.GetUnityObject(L, 2, typeof(NNumItem));
		obj.RecoverHitNum(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecoverMonsterSpeak(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Takes back an NMonsterSpeakItem from slot 2.
		NMonsterSpeakItem arg0 = (NMonsterSpeakItem)LuaScriptMgr.GetUnityObject(L, 2, typeof(NMonsterSpeakItem));
		obj.RecoverMonsterSpeak(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecoverGold(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Takes back an NGoldItem from slot 2.
		NGoldItem arg0 = (NGoldItem)LuaScriptMgr.GetUnityObject(L, 2, typeof(NGoldItem));
		obj.RecoverGold(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveGoldIcon(IntPtr L)
	{
		// Self, a Vector3, an int and a Vector3. The int sits between the two vectors, so argument
		// order from Lua matters.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// GetVector3 converts the Lua-side vector in slot 2 into a UnityEngine.Vector3.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
		obj.MoveGoldIcon(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDrop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Two integers, each truncated, passed in slot order.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		obj.AddDrop(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCombo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// AddCombo and HideCombo take only self.
		obj.AddCombo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindTreasureUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Pushes the NUITreasure that FindTreasureUI returns as the single result.
		NUITreasure o = obj.FindTreasureUI();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideCombo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		obj.HideCombo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TurnShowPhaseLabel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Both values are truncated to int.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		obj.TurnShowPhaseLabel(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitTurn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// InitTurn takes only self. UpdateTurnCount below takes one integer.
		obj.InitTurn();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTurnCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// The count arrives as a Lua number and is truncated.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateTurnCount(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitPVPTimer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// The timer value is narrowed to Single. ShowPVPTimerLabel reads its value the same way.
		System.Single arg0 = (System.Single)LuaScriptMgr.GetNumber(L, 2);
		obj.InitPVPTimer(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClosePVPTimer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Takes only self.
		obj.ClosePVPTimer();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPVPTimerLabel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Narrows the Lua number to Single before passing it on.
		System.Single arg0 = (System.Single)LuaScriptMgr.GetNumber(L, 2);
		obj.ShowPVPTimerLabel(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginTurn(IntPtr L)
	{
		// Self, an int and a bool, read in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.BeginTurn(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetTurn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Takes only self.
		obj.ResetTurn();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHeroAttack(IntPtr L)
	{
		// Self, then an int, a Single and a bool. For example, obj:SetHeroAttack(2, 1.5, false)
		// passes 2, 1.5f and false.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Single arg1 = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 4);
		obj.SetHeroAttack(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHeroASkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// One integer, truncated.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.SetHeroASkill(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRootPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Pushes the UIPanel that GetRootPanel returns.
		UIPanel o = obj.GetRootPanel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NGUIPointToWorld(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// The four coordinate converters all take one Vector3 from slot 2 and push one Vector3
		// back, leaving the input vector untouched.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 o = obj.NGUIPointToWorld(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldToNGUIPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// Pushes the converted point as the single result.
		UnityEngine.Vector3 o = obj.WorldToNGUIPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenToNGUIPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// Same slot layout as the other converters.
		UnityEngine.Vector3 o = obj.ScreenToNGUIPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NGUIToScreenPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// Same slot layout as the other converters.
		UnityEngine.Vector3 o = obj.NGUIToScreenPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeStageState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// The number is cast to int first and then to EStageState. The enum cast accepts any
		// integer, so a value such as 99 becomes an EStageState even if no named member has that
		// value.
		EStageState arg0 = (EStageState)(int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeStageState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameSocketCloseLocalPush(IntPtr L)
	{
		// Self, a string and an NRpcParams object.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// GetLuaString reads slot 2 as a string.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		NRpcParams arg1 = (NRpcParams)LuaScriptMgr.GetNetObject(L, 3, typeof(NRpcParams));
		obj.GameSocketCloseLocalPush(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntroRound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Takes an int and pushes back the int result as a Lua number.
		System.Int32 o = obj.IntroRound(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIntroRound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// One integer, truncated.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.SetIntroRound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompleteIntro(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Takes only self.
		obj.CompleteIntro();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIGuildPlayMe(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// Wraps the Lua function so the C# side can call it later with no arguments.
			arg0 = () =>{ func.Call();};
		}
		
		obj.UIGuildPlayMe(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIGuideTurnMe(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>{ func.Call();};
		}
		
		obj.UIGuideTurnMe(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIGuideTurnEnemy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>{ func.Call();};
		}
		
		obj.UIGuideTurnEnemy(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIGuideGameStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>{ func.Call();};
		}
		
		obj.UIGuideGameStart(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIAttackStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>{ func.Call();};
		}
		
		obj.UIAttackStart(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIGuideGameEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>{ func.Call();};
		}
		
		obj.UIGuideGameEnd(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIFSkillState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Unlike its neighbours, this method takes a boolean instead of a callback.
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.UIFSkillState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIGuideCollideSame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>{ func.Call();};
		}
		
		obj.UIGuideCollideSame(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIGuideCollideDiff(IntPtr L)
	{
		// A count of 3 means self, a callback in slot 2 and an int in slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>{ func.Call();};
		}
		
		// Read after the callback, from slot 3. If a script swapped the two arguments, the number
		// would go down the non-function branch and be converted as an InfoDelegate.
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		obj.UIGuideCollideDiff(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIGuideCollideWeakPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>{ func.Call();};
		}
		
		obj.UIGuideCollideWeakPoint(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIPhaseStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>{ func.Call();};
		}
		
		obj.UIPhaseStart(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIPhaseEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		InfoDelegate arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>{ func.Call();};
		}
		
		obj.UIPhaseEnd(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIGuideDropTreasure(IntPtr L)
	{
		// Unlike the other guide calls, this one takes no callback: only self.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		obj.UIGuideDropTreasure();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CurrentActorId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Pushes the actor id as a Lua number.
		System.Int32 o = obj.CurrentActorId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActorSkillCdEmpty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Takes an integer and returns a boolean.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.ActorSkillCdEmpty(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FakeGuestureOnPress(IntPtr L)
	{
		// FakeGuestureOnPress and FakeGuestureOnDir each read a Vector2 from slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		obj.FakeGuestureOnPress(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FakeGuestureOnDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Converts the Lua vector in slot 2 to a UnityEngine.Vector2.
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		obj.FakeGuestureOnDir(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FakeGuestureOnRelease(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Takes only self and pushes the boolean result.
		System.Boolean o = obj.FakeGuestureOnRelease();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckHpMp(IntPtr L)
	{
		// The count of 4 covers self, the enum and two slots matching the out parameters. Those
		// two slots are never read, and the values come back as return values instead.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NContainerGame obj = (NContainerGame)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGame");
		// Truncated to int, then cast to EBattleRes with no check that the value names a member.
		EBattleRes arg0 = (EBattleRes)(int)LuaScriptMgr.GetNumber(L, 2);
		System.String arg1;
		System.String arg2;
		// Both strings are filled by CheckHpMp through out parameters and pushed in order
		// afterwards.
		obj.CheckHpMp(arg0, out arg1, out arg2);
		LuaScriptMgr.Push(L, arg1);
		LuaScriptMgr.Push(L, arg2);
		// Two results: Lua receives the first out string, then the second, as in local a, b =
		// obj:CheckHpMp(res, nil, nil).
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for any operand that is not a UnityEngine.Object.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses Unity's overloaded == on UnityEngine.Object. If neither operand is a
		// UnityEngine.Object, both casts give null and the result is true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
