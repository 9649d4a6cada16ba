/*
 * Lets Lua scripts read and change an NManagerGame instance by wrapping each setter and method as
 * a static function that takes the raw Lua state pointer. Each setter reads the target object from
 * stack slot 1 and the new value from slot 3, reports a Lua error when no target resolves, assigns
 * the value, and pushes nothing. Each method checks the argument count, resolves the instance from
 * slot 1, converts the later slots to C# types, calls the matching NManagerGame member and pushes
 * any result back. The int each function returns is how many values it left on the Lua stack.
 */
using System;
using LuaInterface;
using UnityEngine;
using com.norbelio.common.proto.client;


public partial class NManagerGameWrap
{
	/// <summary>
	/// Field setters here follow the assignment layout of target in slot 1, member key in slot 2
	/// and value in slot 3. The key in slot 2 is never read because each setter is bound to one
	/// member. The return of 0 tells Lua that no value was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ManagerLeanCloud(IntPtr L)
	{
		// GetLuaObject turns slot 1 back into the C# object. The cast throws InvalidCastException
		// for an object of another type and yields null when nothing resolved.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			// The Lua type of slot 1 picks the error text. A table in that slot reports the member
			// as unknown, and any other type, such as nil, reports indexing a nil value.
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				// luaL_error raises a Lua error carrying this message back to the calling script.
				LuaDLL.luaL_error(L, "unknown member name ManagerLeanCloud");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ManagerLeanCloud on a nil value");
			}
		}

		// GetUnityObject reads slot 3 and asks for an NManagerLeanCloud, and the explicit cast
		// then fixes the type stored in the field.
		obj.ManagerLeanCloud = (NManagerLeanCloud)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerLeanCloud));
		return 0;
	}

	/// <summary>
	/// This uses the same null-target check as the setter above, with the value read from slot 3 as
	/// a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HasInitGotyeSDK(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasInitGotyeSDK");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasInitGotyeSDK on a nil value");
			}
		}

		obj.HasInitGotyeSDK = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SelectCloisterRank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelectCloisterRank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelectCloisterRank on a nil value");
			}
		}

		// Lua numbers arrive as doubles, and the (int) cast truncates toward zero, so 3.9 stores 3
		// and -1.5 stores -1. A double outside the int range gives an unspecified value in an
		// unchecked context.
		obj.SelectCloisterRank = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SelectLevelID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelectLevelID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelectLevelID on a nil value");
			}
		}

		// The level id goes through the same double-to-int truncation as SelectCloisterRank.
		obj.SelectLevelID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SelectPowerType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelectPowerType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelectPowerType on a nil value");
			}
		}

		// The number is converted twice, first double to int and then int to MultiplyingPowerType.
		// The enum cast does not check membership, so 99 is stored even if no named member has
		// that value.
		obj.SelectPowerType = (MultiplyingPowerType)(int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SelectLevelType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelectLevelType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelectLevelType on a nil value");
			}
		}

		// The same two-step conversion applies as for SelectPowerType, and undefined LevelType
		// values pass through unchanged.
		obj.SelectLevelType = (LevelType)(int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SelectBecomeID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelectBecomeID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelectBecomeID on a nil value");
			}
		}

		// The value is truncated to int like the other id setters before it is stored.
		obj.SelectBecomeID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The flag setters from here through SpeedUp share one shape, reading slot 3 with GetBoolean
	/// after the null-target check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsOnline(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsOnline");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsOnline on a nil value");
			}
		}

		obj.IsOnline = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsBreak(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsBreak");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsBreak on a nil value");
			}
		}

		obj.IsBreak = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AutoAttack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AutoAttack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AutoAttack on a nil value");
			}
		}

		obj.AutoAttack = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SpeedUp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SpeedUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SpeedUp on a nil value");
			}
		}

		obj.SpeedUp = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LoadingTipsIndex(IntPtr L)
	{
		// LoadingTipsIndex is static on NManagerGame, so slot 1 is never resolved or checked and a
		// nil receiver does not raise the member errors used above. Only slot 3 is read, and it is
		// truncated to int.
		NManagerGame.LoadingTipsIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClientConfigState(IntPtr L)
	{
		// The count includes the instance in slot 1, so 2 means one real argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf resolves slot 1 as the calling instance, and the type name passed to it
		// matches the wrapped class.
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The config type is truncated to int and cast to ClientConfigType without a range check.
		ClientConfigType type = (ClientConfigType)(int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.ClientConfigState(type);
		// The boolean result is pushed and the function returns 1 because one value is left for
		// Lua.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSelectIds(IntPtr L)
	{
		// Three slots are expected: the instance, a team index and a Lua array of ids.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// GetArrayNumber<int> turns the Lua array in slot 3 into an int[] before it is handed to
		// UpdateSelectIds.
		int[] arg1 = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		obj.UpdateSelectIds(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SelectIdsByTeamIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int[] o = obj.SelectIdsByTeamIndex(arg0);
		// The int[] from SelectIdsByTeamIndex goes back to Lua through PushArray as a single
		// value.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillOutputInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// SkillOutputInt takes a GameObject in slot 2, while SkillOutput below takes an
		// NActorHero. Both read OwnedCardInfo through GetNetObject because it is a plain C#
		// object, not a Unity object.
		GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		OwnedCardInfo arg1 = (OwnedCardInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(OwnedCardInfo));
		ESkillType arg2 = (ESkillType)(int)LuaScriptMgr.GetNumber(L, 4);
		// The skill values come back as int[], while SkillOutput returns float[] for the same kind
		// of inputs.
		int[] o = obj.SkillOutputInt(arg0,arg1,arg2);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillOutput(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		NActorHero arg0 = (NActorHero)LuaScriptMgr.GetUnityObject(L, 2, typeof(NActorHero));
		OwnedCardInfo arg1 = (OwnedCardInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(OwnedCardInfo));
		ESkillType arg2 = (ESkillType)(int)LuaScriptMgr.GetNumber(L, 4);
		float[] o = obj.SkillOutput(arg0,arg1,arg2);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SubPlayerGold(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The amount is truncated to int before SubPlayerGold receives it. Nothing is pushed, so
		// Lua gets no confirmation value.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SubPlayerGold(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SubPlayerRmb(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// SubPlayerRmb follows the same shape as SubPlayerGold, with a truncated int amount and no
		// return value.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SubPlayerRmb(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearGuildId(IntPtr L)
	{
		// A count of 1 means only the instance is passed and no arguments follow.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		obj.ClearGuildId();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPracticeMaxCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The practice queries that follow share one shape: an int key from slot 2 is passed to
		// the NManagerGame method and a single int or bool is pushed back.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetPracticeMaxCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPracticeCurrentCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetPracticeCurrentCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPracticeLeftCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetPracticeLeftCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPracticeChapterByLevelID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetPracticeChapterByLevelID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentPracticeChaper(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The call uses the member name GetCurrentPracticeChaper as it stands on NManagerGame, and
		// it takes no argument.
		int o = obj.GetCurrentPracticeChaper();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGoldOrExpPractice(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsGoldOrExpPractice(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PracticeModifyCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// PracticeModifyCount changes state on the instance and returns 0 because nothing is
		// pushed.
		obj.PracticeModifyCount(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVipGiftPacksState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The gift-pack state returns as an int, so Lua receives a number rather than a boolean.
		int o = obj.GetVipGiftPacksState(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ServerTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The server time is pushed as an int, while ClientTime below pushes a string.
		int o = obj.ServerTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClientTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		string o = obj.ClientTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSecondDay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// IsSecondDay takes no argument beyond the instance and pushes one boolean.
		bool o = obj.IsSecondDay();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ServerDayTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int o = obj.ServerDayTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ServerDayOfWeek(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The System.DayOfWeek value is pushed through the Push overload chosen for that enum
		// type.
		DayOfWeek o = obj.ServerDayOfWeek();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VipFunctionUnLock(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		EVipType vip_type = (EVipType)(int)LuaScriptMgr.GetNumber(L, 2);
		// isShowTip is read as a number, not a boolean, so Lua must pass a numeric value here.
		int isShowTip = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.VipFunctionUnLock(vip_type, isShowTip);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSkillPointMax(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The three skill-point checks take only the instance and each push one boolean.
		bool o = obj.IsSkillPointMax();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSkillPointSecondMax(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		bool o = obj.IsSkillPointSecondMax();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSkillPointEmpty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		bool o = obj.IsSkillPointEmpty();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillPointGold(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// AddSkillPointGold both acts on the instance and returns an int, which is pushed as the
		// single result.
		int o = obj.AddSkillPointGold(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SubSkillPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// SubSkillPoint receives a truncated int and pushes nothing.
		obj.SubSkillPoint(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPve(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		bool o = obj.IsPve();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearDemonTowerMercenaryInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// Clearing takes no argument. It and AddDemonTowerMercenaryInfo act on the same mercenary
		// state of the instance.
		obj.ClearDemonTowerMercenaryInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDemonTowerMercenaryInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The MercenaryInfo in slot 2 is resolved with GetNetObject as a plain C# object.
		MercenaryInfo arg0 = (MercenaryInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(MercenaryInfo));
		obj.AddDemonTowerMercenaryInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStuffInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// GetStuffInfo returns a StuffInfo object, which is pushed with PushObject, not a scalar
		// Push.
		StuffInfo o = obj.GetStuffInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsUnLockSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsUnLockSkill(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CardTopSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The slot-2 number is named magic_id, and the call returns an ESkillType that is pushed
		// as one value.
		int magic_id = (int)LuaScriptMgr.GetNumber(L, 2);
		ESkillType o = obj.CardTopSkill(magic_id);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ItemCanEquip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int equip_index = (int)LuaScriptMgr.GetNumber(L, 2);
		// equip_index is truncated to int, and the boolean answer is pushed.
		bool o = obj.ItemCanEquip(equip_index);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LevelDataPackageByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// The level type is passed on as a plain int here, unlike LevelCompleteCount and
		// GetCurLevelId, which cast it to LevelType first.
		int eLevelType = (int)LuaScriptMgr.GetNumber(L, 2);
		NDataLevelPackage o = obj.LevelDataPackageByType(eLevelType);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LevelDataByLevelId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int iLevelID = (int)LuaScriptMgr.GetNumber(L, 2);
		// The LevelData for the id is pushed as an object with PushObject.
		LevelData o = obj.LevelDataByLevelId(iLevelID);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LevelIsComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int iLevelID = (int)LuaScriptMgr.GetNumber(L, 2);
		// LevelIsComplete takes a level id truncated to int and pushes one boolean.
		bool o = obj.LevelIsComplete(iLevelID);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LevelCompleteCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		LevelType eLevelType = (LevelType)(int)LuaScriptMgr.GetNumber(L, 2);
		// The number is cast to LevelType before the call, with no check that the value is
		// defined.
		int o = obj.LevelCompleteCount(eLevelType);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurLevelId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// GroupType is converted to LevelType the same way and passed to GetCurLevelId.
		LevelType GroupType = (LevelType)(int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetCurLevelId(GroupType);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastOrdinaryId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// This query takes only the instance and pushes the int id.
		int o = obj.GetLastOrdinaryId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastAddId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		// lvT is cast to LevelType before GetLastAddId is called, and its int result is the only
		// value pushed.
		LevelType lvT = (LevelType)(int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetLastAddId(lvT);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
