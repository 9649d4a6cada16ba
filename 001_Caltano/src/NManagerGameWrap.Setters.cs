/*
 * Exposes members of an NManagerGame instance to Lua as static native callbacks, each reading or
 * writing one member. Two getters push AttackPos and DefencePos back to Lua, and every other
 * callback assigns a value taken from the Lua stack. Each callback takes the same path: it
 * resolves the C# object from stack slot 1 and casts it to NManagerGame, raises a Lua error with a
 * member-specific message if nothing was resolved, and then touches the member. Setters skip slot
 * 2 and read the new value from slot 3, matching the object, key, value order of a Lua assignment.
 * Numbers arrive through GetNumber plus a cast, flags through GetBoolean, text through GetString,
 * and objects through GetNetObject with the expected Type. The callbacks keep no state of their
 * own; every change lands on the instance passed in slot 1.
 */
using System;
using LuaInterface;
    
public partial class NManagerGameWrap
{
	/// <summary>
	/// Getter for AttackPos. It resolves the object in slot 1, pushes the member with PushObject
	/// and returns 1. The return value tells Lua how many results were pushed, so it must stay in
	/// step with the single PushObject call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AttackPos(IntPtr L)
	{
		// GetLuaObject resolves the C# object behind stack slot 1. If it finds a non-null object
		// of another type, the explicit cast throws InvalidCastException; a null result passes
		// through to the check below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		// A null object means nothing usable was passed. In the Lua C API, luaL_error raises an
		// error and does not return to its caller, so the member access after this block is
		// reached only when an object was resolved.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// The message depends on the Lua type of slot 1. A table gets the "unknown member
			// name" wording; anything else, such as nil or a number, is reported as indexing a nil
			// value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttackPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttackPos on a nil value");
			}
		}

		// PushObject hands the member to Lua as the one result of this call. How that value is
		// represented on the Lua side is decided by PushObject for the member's type.
		LuaScriptMgr.PushObject(L, obj.AttackPos);
		return 1;
	}

	/// <summary>
	/// Getter for DefencePos, built the same way as get_AttackPos. It resolves slot 1, raises an
	/// error on null, pushes one value and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefencePos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DefencePos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DefencePos on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.DefencePos);
		return 1;
	}

	/// <summary>
	/// Setter for syncTimer. Slot 2 holds the key and is never read; the new value comes from slot
	/// 3. It returns 0 because nothing is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_syncTimer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncTimer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncTimer on a nil value");
			}
		}

		// GetNetObject receives typeof(NSyncTimer) so it can match slot 3 against the expected
		// type before the cast narrows it. The assignment replaces the field's reference, so this
		// field no longer points to the earlier timer object.
		obj.syncTimer = (NSyncTimer)LuaScriptMgr.GetNetObject(L, 3, typeof(NSyncTimer));
		return 0;
	}

	/// <summary>
	/// Setter for syncCourageTimer, shaped like set_syncTimer. Each of the timer setters writes
	/// only its own field, so setting one leaves the others as they were.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_syncCourageTimer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncCourageTimer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncCourageTimer on a nil value");
			}
		}

		obj.syncCourageTimer = (NSyncTimer)LuaScriptMgr.GetNetObject(L, 3, typeof(NSyncTimer));
		return 0;
	}

	/// <summary>
	/// Setter for syncSkillTimer, the third NSyncTimer setter. It reads slot 3 with the same type
	/// check as the other two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_syncSkillTimer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncSkillTimer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncSkillTimer on a nil value");
			}
		}

		obj.syncSkillTimer = (NSyncTimer)LuaScriptMgr.GetNetObject(L, 3, typeof(NSyncTimer));
		return 0;
	}

	/// <summary>
	/// Setter for m_isOpenChat, which takes GetBoolean of slot 3. IsOpenChat has its own setter
	/// further down, so the key a script uses decides which of the two members this code writes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_isOpenChat(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_isOpenChat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_isOpenChat on a nil value");
			}
		}

		obj.m_isOpenChat = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for godRoadCacheData. It takes a GodRoadResponse message from slot 3 through
	/// GetNetObject with that exact Type and stores the reference as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_godRoadCacheData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name godRoadCacheData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index godRoadCacheData on a nil value");
			}
		}

		obj.godRoadCacheData = (com.norbelio.common.proto.client.GodRoadResponse)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GodRoadResponse));
		return 0;
	}

	/// <summary>
	/// Setter for junglingEndTime. It swaps the whole List&lt;int&gt; reference; this method copies
	/// or merges no elements into the list already held.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_junglingEndTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name junglingEndTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index junglingEndTime on a nil value");
			}
		}

		obj.junglingEndTime = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<int>));
		return 0;
	}

	/// <summary>
	/// Setter for nowPlayerTeam. The double from GetNumber is cast to the PlayerTeamIndex enum
	/// through the enum's integral type. A fractional input is therefore truncated toward zero, so
	/// 2.9 stores 2. A number that matches no named member is still stored, with no error raised
	/// here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nowPlayerTeam(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nowPlayerTeam");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nowPlayerTeam on a nil value");
			}
		}

		obj.nowPlayerTeam = (com.norbelio.common.proto.client.PlayerTeamIndex)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for ClientConfig. GetNumber returns a double and the (int) cast truncates toward
	/// zero, so 5.8 stores 5 and -1.5 stores -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ClientConfig(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ClientConfig");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ClientConfig on a nil value");
			}
		}

		obj.ClientConfig = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for OverNightTimestamp, stored as int after the same truncation. In an unchecked
	/// context C# leaves the result unspecified for a double outside int's range, so the timestamp
	/// has to fit in 32 signed bits to come through unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OverNightTimestamp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OverNightTimestamp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OverNightTimestamp on a nil value");
			}
		}

		obj.OverNightTimestamp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for the GuestAccount flag. It uses GetBoolean on slot 3, as the other flag setters
	/// do.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuestAccount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuestAccount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuestAccount on a nil value");
			}
		}

		obj.GuestAccount = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for playerInfo. It takes a PlayerInfo message from slot 3 and passes that type to
	/// GetNetObject before the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playerInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerInfo on a nil value");
			}
		}

		obj.playerInfo = (com.norbelio.common.proto.client.PlayerInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.PlayerInfo));
		return 0;
	}

	/// <summary>
	/// Setter for PrivateKey, an int truncated from the Lua number in the same way as ClientConfig.
	/// For example, 42.0 and 42.7 both store 42.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PrivateKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PrivateKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PrivateKey on a nil value");
			}
		}

		obj.PrivateKey = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Vip. It takes a VipInfo object from slot 3 and replaces the reference the field
	/// held before.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Vip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Vip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Vip on a nil value");
			}
		}

		obj.Vip = (com.norbelio.common.proto.client.VipInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.VipInfo));
		return 0;
	}

	/// <summary>
	/// Setter for RewardVipDaily, an int. A fractional Lua number loses its fraction in the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RewardVipDaily(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RewardVipDaily");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RewardVipDaily on a nil value");
			}
		}

		obj.RewardVipDaily = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for NickName, which reads slot 3 as text through GetString and stores the result
	/// directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NickName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NickName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NickName on a nil value");
			}
		}

		obj.NickName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for IconName, a string taken from slot 3 in the same way as NickName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IconName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IconName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IconName on a nil value");
			}
		}

		obj.IconName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for IconKuang, another string member read from slot 3 through GetString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IconKuang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IconKuang");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IconKuang on a nil value");
			}
		}

		obj.IconKuang = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for buyToFreshNum, an int. Because of truncation, a script passing 3.0 or 3.99 stores
	/// 3 either way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_buyToFreshNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name buyToFreshNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index buyToFreshNum on a nil value");
			}
		}

		obj.buyToFreshNum = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for buyToFreshCost, an int truncated from the Lua number like the other integer
	/// members.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_buyToFreshCost(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name buyToFreshCost");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index buyToFreshCost on a nil value");
			}
		}

		obj.buyToFreshCost = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for syncHeart. It takes a SyncHeart message from slot 3 through GetNetObject with
	/// that Type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_syncHeart(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncHeart");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncHeart on a nil value");
			}
		}

		obj.syncHeart = (com.norbelio.common.proto.client.SyncHeart)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncHeart));
		return 0;
	}

	/// <summary>
	/// Setter for syncCourage. It takes a SyncCouragePoint message from slot 3; this member is
	/// separate from syncCourageTimer, which has its own setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_syncCourage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncCourage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncCourage on a nil value");
			}
		}

		obj.syncCourage = (com.norbelio.common.proto.client.SyncCouragePoint)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncCouragePoint));
		return 0;
	}

	/// <summary>
	/// Setter for TramsVipLevel, an int with the usual truncation toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TramsVipLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TramsVipLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TramsVipLevel on a nil value");
			}
		}

		obj.TramsVipLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for IsShowCommonReword, a flag read with GetBoolean from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsShowCommonReword(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsShowCommonReword");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsShowCommonReword on a nil value");
			}
		}

		obj.IsShowCommonReword = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for ComposeItemId, an int. An id sent as 1001.0 is stored as 1001.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ComposeItemId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ComposeItemId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ComposeItemId on a nil value");
			}
		}

		obj.ComposeItemId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for sync_practiceParameter. It takes a PracticeParameter message from slot 3 and
	/// checks it against that type through GetNetObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sync_practiceParameter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sync_practiceParameter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sync_practiceParameter on a nil value");
			}
		}

		obj.sync_practiceParameter = (com.norbelio.common.proto.client.PracticeParameter)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.PracticeParameter));
		return 0;
	}

	/// <summary>
	/// Setter for the sync_isNewCompetition flag, read with GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sync_isNewCompetition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sync_isNewCompetition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sync_isNewCompetition on a nil value");
			}
		}

		obj.sync_isNewCompetition = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for the Sync_IsShowEventBtn flag, read with GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Sync_IsShowEventBtn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Sync_IsShowEventBtn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Sync_IsShowEventBtn on a nil value");
			}
		}

		obj.Sync_IsShowEventBtn = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for ChapterStarData. The Type passed to GetNetObject is the closed generic List of
	/// ChapterStarAwardData, so only a list with that element type matches. The whole list
	/// reference is replaced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChapterStarData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ChapterStarData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ChapterStarData on a nil value");
			}
		}

		obj.ChapterStarData = (System.Collections.Generic.List<com.norbelio.common.proto.client.ChapterStarAwardData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<com.norbelio.common.proto.client.ChapterStarAwardData>));
		return 0;
	}

	/// <summary>
	/// Setter for VipAwardActorId. It replaces the List&lt;int&gt; reference as a whole, like
	/// junglingEndTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VipAwardActorId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipAwardActorId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipAwardActorId on a nil value");
			}
		}

		obj.VipAwardActorId = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<int>));
		return 0;
	}

	/// <summary>
	/// Setter for VipGiftPacksState, another List&lt;int&gt; swapped in whole from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VipGiftPacksState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipGiftPacksState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipGiftPacksState on a nil value");
			}
		}

		obj.VipGiftPacksState = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<int>));
		return 0;
	}

	/// <summary>
	/// Setter for syncSkill. It takes a SyncSkillPoint message from slot 3; this member is separate
	/// from syncSkillTimer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_syncSkill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncSkill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncSkill on a nil value");
			}
		}

		obj.syncSkill = (com.norbelio.common.proto.client.SyncSkillPoint)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncSkillPoint));
		return 0;
	}

	/// <summary>
	/// Setter for UserToken, a string read from slot 3 through GetString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserToken(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserToken");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserToken on a nil value");
			}
		}

		obj.UserToken = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for RoomID. It is stored as a string, not a number, so it reads slot 3 through
	/// GetString rather than GetNumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RoomID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RoomID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RoomID on a nil value");
			}
		}

		obj.RoomID = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Sign, a string read from slot 3 through GetString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Sign(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Sign");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Sign on a nil value");
			}
		}

		obj.Sign = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	
	/// <summary>
	/// Setter for IsOpenChat, a flag read with GetBoolean. It is separate from the m_isOpenChat
	/// setter above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsOpenChat(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsOpenChat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsOpenChat on a nil value");
			}
		}

		obj.IsOpenChat = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for the pay factor. GetNumber yields a double and the (float) cast rounds it to
	/// single precision, so 0.1 is stored as the nearest float, about 0.100000001, and large values
	/// lose low digits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AppsflyerPayFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AppsflyerPayFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AppsflyerPayFactor on a nil value");
			}
		}

		obj.AppsflyerPayFactor = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
