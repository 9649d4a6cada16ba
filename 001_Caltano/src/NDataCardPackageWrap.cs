/*
 * Exposes the NDataCardPackage card data class to Lua scripts by registering static callbacks,
 * under the name NDataCardPackage, with NDataPackage as its base type. Each callback follows the
 * same path: read the target object from Lua stack slot 1 and any arguments from the slots after
 * it, call the matching instance method, then push the result and return how many values were
 * pushed. Numeric arguments arrive as Lua numbers and are narrowed to int, float or an enum before
 * the call. A few entries choose between overloads by argument count. Two int fields are bridged
 * through getter and setter pairs.
 */
using System;
using System.Collections;
using LuaInterface;
using com.norbelio.common.proto.client;

/// <summary>
/// Static holder for the Lua callbacks. It keeps no per-call state, and every callback works only
/// on the Lua state pointer it is handed.
/// </summary>
public class NDataCardPackageWrap
{
	/// <summary>
	/// Cached once and pushed by GetClassType, so scripts can get the managed Type object without
	/// reflection on each call.
	/// </summary>
	private static Type classType = typeof(NDataCardPackage);

	/// <summary>
	/// Must run once per Lua state before any script uses the NDataCardPackage table, because the
	/// callbacks below become reachable only through the method and field tables built here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua scripts call with its callback. "New" is mapped to
		// _CreateNDataCardPackage, so a script builds an instance with NDataCardPackage.New().
		// Adding a new binding means adding both a callback and an entry here.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CardCanQualityUp", CardCanQualityUp),
			new LuaMethod("StarUpActorId", StarUpActorId),
			new LuaMethod("CardCanStarUp", CardCanStarUp),
			new LuaMethod("SkillUnlock", SkillUnlock),
			new LuaMethod("CardCanAddSkill", CardCanAddSkill),
			new LuaMethod("GetCardIdCanAddSkill", GetCardIdCanAddSkill),
			new LuaMethod("GetCardIdCanEquip", GetCardIdCanEquip),
			new LuaMethod("GetCardIdCanLevelUp", GetCardIdCanLevelUp),
			new LuaMethod("CardIsMaxExp", CardIsMaxExp),
			new LuaMethod("CardIsMaxLevel", CardIsMaxLevel),
			new LuaMethod("CardMaxLevel", CardMaxLevel),
			new LuaMethod("CardAddExp", CardAddExp),
			new LuaMethod("GetStarCardCount", GetStarCardCount),
			new LuaMethod("GetQualityCardCount", GetQualityCardCount),
			new LuaMethod("GetLevelCardCount", GetLevelCardCount),
			new LuaMethod("CanJoinGuildBoss", CanJoinGuildBoss),
			new LuaMethod("AllCanNotJoinGuildBoss", AllCanNotJoinGuildBoss),
			new LuaMethod("IsOwnedCard", IsOwnedCard),
			new LuaMethod("GetOwnedCardCount", GetOwnedCardCount),
			new LuaMethod("GuildRestoreCard", GuildRestoreCard),
			new LuaMethod("GuildIgnoreCard", GuildIgnoreCard),
			new LuaMethod("GetOwnedCardsList", GetOwnedCardsList),
			new LuaMethod("GetFirstCardId", GetFirstCardId),
			new LuaMethod("GetOwnedCardIdsListBySort", GetOwnedCardIdsListBySort),
			new LuaMethod("GetWantedCardsList", GetWantedCardsList),
			new LuaMethod("GetOwnedCardInfo", GetOwnedCardInfo),
			new LuaMethod("GetOwnedCardInfoById", GetOwnedCardInfoById),
			new LuaMethod("GetOwnedCardInfoByPlayerCardId", GetOwnedCardInfoByPlayerCardId),
			new LuaMethod("GetWantedCardInfo", GetWantedCardInfo),
			new LuaMethod("GetOldOwnCardInfo", GetOldOwnCardInfo),
			new LuaMethod("ReplaceOwnedCardInfo", ReplaceOwnedCardInfo),
			new LuaMethod("SortOwnedCardInfo", SortOwnedCardInfo),
			new LuaMethod("ResetCardInfoHpMp", ResetCardInfoHpMp),
			new LuaMethod("SortWantedCardInfo", SortWantedCardInfo),
			new LuaMethod("FillWantedCardData", FillWantedCardData),
			new LuaMethod("RemoveWantedCardInfo", RemoveWantedCardInfo),
			new LuaMethod("CheckCardEquipItemPoint", CheckCardEquipItemPoint),
			new LuaMethod("CanCallCard", CanCallCard),
			new LuaMethod("StoneIsEnoughByActorId", StoneIsEnoughByActorId),
			new LuaMethod("GhostStoneCountByActorId", GhostStoneCountByActorId),
			new LuaMethod("SkillLevelIndexByType", SkillLevelIndexByType),
			new LuaMethod("SkillLevelByType", SkillLevelByType),
			new LuaMethod("AddSkillLevelByType", AddSkillLevelByType),
			new LuaMethod("ActorMoveType", ActorMoveType),
			new LuaMethod("ActorMoveTypeName", ActorMoveTypeName),
			new LuaMethod("HasSeqItem", HasSeqItem),
			new LuaMethod("GetActorEquipItemBySeq", GetActorEquipItemBySeq),
			new LuaMethod("CanQuickEquipItemSeq", CanQuickEquipItemSeq),
			new LuaMethod("CanQuickEquipItem", CanQuickEquipItem),
			new LuaMethod("CanQuickBuyItem", CanQuickBuyItem),
			new LuaMethod("CanEquipMeetLevel", CanEquipMeetLevel),
			new LuaMethod("IsEquip", IsEquip),
			new LuaMethod("IsEquipAll", IsEquipAll),
			new LuaMethod("SkillTagNew", SkillTagNew),
			new LuaMethod("SetSkillTag", SetSkillTag),
			new LuaMethod("SaveSkillTag", SaveSkillTag),
			new LuaMethod("InitSkillTag", InitSkillTag),
			new LuaMethod("GetStarConfigByActorIdAndStar", GetStarConfigByActorIdAndStar),
			new LuaMethod("SyncCards", SyncCards),
			new LuaMethod("New", _CreateNDataCardPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Field entries pair a getter with a setter. Reading card.getRewardsValue in Lua runs the
		// getter, and assigning to it runs the setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("getRewardsValue", get_getRewardsValue, set_getRewardsValue),
			new LuaField("nextRewardsValue", get_nextRewardsValue, set_nextRewardsValue),
		};

		// Passing typeof(NDataPackage) as the last argument registers it as the base type, so
		// members bound for that base type are meant to be found through this table as well.
		LuaScriptMgr.RegisterLib(L, "NDataCardPackage", typeof(NDataCardPackage), regs, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// Backs NDataCardPackage.New. It accepts only a call with no arguments and pushes one new
	/// instance, so New(x) raises the error below instead of ignoring x.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataCardPackage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// lua_gettop returns the number of values on the stack, which is the number of arguments
		// passed. Zero is the only count accepted.
		if (count == 0)
		{
			NDataCardPackage obj = new NDataCardPackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataCardPackage.New");
		}

		return 0;
	}

	/// <summary>
	/// Pushes the cached Type from classType and reports one return value. It ignores any
	/// arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for getRewardsValue. Slot 1 holds the object being indexed, and this callback pushes
	/// the current int value of the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_getRewardsValue(IntPtr L)
	{
		// GetLuaObject returns the managed object bound to slot 1. The cast to NDataCardPackage
		// happens before the null test, so a null result passes through the cast unchanged.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCardPackage target = (NDataCardPackage)obj;

		// A null target gets one of two messages, depending on the raw Lua type in slot 1. A plain
		// table there means a member name was not found, and anything else means the script
		// indexed a nil value.
		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name getRewardsValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index getRewardsValue on a nil value");
			}
		}

		// Pushes one value and returns 1, which tells Lua how many results the callback left on
		// the stack.
		LuaScriptMgr.Push(L, target.getRewardsValue);
		return 1;
	}

	/// <summary>
	/// Mirrors get_getRewardsValue for nextRewardsValue, with the same null checks and messages.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nextRewardsValue(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCardPackage target = (NDataCardPackage)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nextRewardsValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nextRewardsValue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, target.nextRewardsValue);
		return 1;
	}

	/// <summary>
	/// Setter for getRewardsValue. Lua assignment passes the object, the key and the new value, so
	/// the value is read from slot 3 and slot 2 is skipped.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_getRewardsValue(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCardPackage target = (NDataCardPackage)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name getRewardsValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index getRewardsValue on a nil value");
			}
		}

		// The Lua number is a double and the cast truncates toward zero. Assigning 7.9 stores 7,
		// and assigning -2.5 stores -2. Nothing is pushed, so the callback returns 0.
		target.getRewardsValue = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for nextRewardsValue. It reads slot 3 and truncates the value in the same way as
	/// set_getRewardsValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nextRewardsValue(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCardPackage target = (NDataCardPackage)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nextRewardsValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nextRewardsValue on a nil value");
			}
		}

		target.nextRewardsValue = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Typical single-method binding: it checks the argument count, fetches the object from slot 1,
	/// converts each argument, calls the method and pushes one bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CardCanQualityUp(IntPtr L)
	{
		// The count includes the object in slot 1, so 2 here means one real argument. A Lua call
		// written as pkg:CardCanQualityUp(id) fills slot 1 through the colon syntax, while
		// pkg.CardCanQualityUp(id) leaves only one value and fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		// Lua numbers are doubles. Passing 1001.0 gives 1001, and passing 1001.6 gives 1001 as
		// well, because the fraction is dropped.
		int playerCardID = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.CardCanQualityUp(playerCardID);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no argument besides the object and returns an int pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StarUpActorId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int o = obj.StarUpActorId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CardCanStarUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int playerCardID = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.CardCanStarUp(playerCardID);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs three stack values: the object, a player card id and a skill type number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillUnlock(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int playerCardID = (int)LuaScriptMgr.GetNumber(L, 2);
		// The double is first truncated to int and then cast to ESkillType. A C# enum cast does
		// not check that the value names a defined member, so any int reaches SkillUnlock
		// unchanged.
		ESkillType type = (ESkillType)(int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.SkillUnlock(playerCardID,type);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CardCanAddSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int playerCardID = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.CardCanAddSkill(playerCardID);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// This callback and the two after it take only the object and push an int id produced by the
	/// package.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCardIdCanAddSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int o = obj.GetCardIdCanAddSkill();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCardIdCanEquip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int o = obj.GetCardIdCanEquip();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCardIdCanLevelUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int o = obj.GetCardIdCanLevelUp();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The card argument must be a managed OwnedCardInfo passed back from C#. GetNetObject is asked
	/// for that exact type, so a plain Lua table or number in slot 2 does not convert to a card.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CardIsMaxExp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		OwnedCardInfo card = (OwnedCardInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(OwnedCardInfo));
		bool o = obj.CardIsMaxExp(card);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CardIsMaxLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		OwnedCardInfo card = (OwnedCardInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(OwnedCardInfo));
		bool o = obj.CardIsMaxLevel(card);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CardMaxLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int o = obj.CardMaxLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Returns an OwnedCardInfo, which is pushed with PushObject so Lua holds a reference to the
	/// managed object rather than a copy of its fields. The exp value is truncated to int like
	/// every other numeric argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CardAddExp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		OwnedCardInfo card = (OwnedCardInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(OwnedCardInfo));
		int exp = (int)LuaScriptMgr.GetNumber(L, 3);
		OwnedCardInfo o = obj.CardAddExp(card,exp);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// This callback and the two after it read one int filter from slot 2 (a star, a quality or a
	/// level) and push the int count that the package returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStarCardCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int star = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetStarCardCount(star);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQualityCardCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int quality = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetQualityCardCount(quality);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevelCardCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int level = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetLevelCardCount(level);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the int result as a Lua number, not as a boolean. Lua treats 0 as true, so scripts
	/// must compare the value rather than test it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanJoinGuildBoss(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int o = obj.CanJoinGuildBoss();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Calls a void method and returns 0, so the Lua call yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AllCanNotJoinGuildBoss(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		obj.AllCanNotJoinGuildBoss();
		return 0;
	}

	/// <summary>
	/// Binds two overloads of IsOwnedCard under one Lua name, choosing between them by how many
	/// values are on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOwnedCard(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// A count of 2 (object plus actor id) selects the single-argument overload.
		if (count == 2)
		{
			NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
			int actorID = (int)LuaScriptMgr.GetNumber(L, 2);
			bool o = obj.IsOwnedCard(actorID);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			// A count of 3 adds a star value in slot 3 and selects the two-argument overload.
			NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
			int actorID = (int)LuaScriptMgr.GetNumber(L, 2);
			int star = (int)LuaScriptMgr.GetNumber(L, 3);
			bool o = obj.IsOwnedCard(actorID, star);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Any other count, including a call without the object, raises a Lua error that names
			// the method.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataCardPackage.IsOwnedCard");
		}

		return 0;
	}

	/// <summary>
	/// Takes only the object and pushes the int count that GetOwnedCardCount returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOwnedCardCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int o = obj.GetOwnedCardCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes an actor id and returns nothing to Lua. GuildIgnoreCard below has the same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GuildRestoreCard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.GuildRestoreCard(actorId);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GuildIgnoreCard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.GuildIgnoreCard(actorId);
		return 0;
	}

	/// <summary>
	/// The ArrayList is pushed as a single managed object. Lua scripts index it through its own
	/// bindings, not as a native Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOwnedCardsList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		ArrayList o = obj.GetOwnedCardsList();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only the object and pushes the int id that GetFirstCardId returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFirstCardId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int o = obj.GetFirstCardId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes an ArrayList as one managed object, in the same way as GetOwnedCardsList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOwnedCardIdsListBySort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		ArrayList o = obj.GetOwnedCardIdsListBySort();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWantedCardsList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		ArrayList o = obj.GetWantedCardsList();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// This lookup and the next two all return an OwnedCardInfo but are keyed differently: by actor
	/// id, by card id and by player card id. Passing one kind of id to another lookup is not
	/// converted by this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOwnedCardInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		OwnedCardInfo o = obj.GetOwnedCardInfo(actorId);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOwnedCardInfoById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int cardId = (int)LuaScriptMgr.GetNumber(L, 2);
		OwnedCardInfo o = obj.GetOwnedCardInfoById(cardId);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOwnedCardInfoByPlayerCardId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int playerCardId = (int)LuaScriptMgr.GetNumber(L, 2);
		OwnedCardInfo o = obj.GetOwnedCardInfoByPlayerCardId(playerCardId);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Returns a WantedCardInfo keyed by card id, pushed with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWantedCardInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int cardId = (int)LuaScriptMgr.GetNumber(L, 2);
		WantedCardInfo o = obj.GetWantedCardInfo(cardId);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Returns an OwnedCardInfo for an actor id, pushed with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOldOwnCardInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		OwnedCardInfo o = obj.GetOldOwnCardInfo(actorId);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes a card object and a flag, and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceOwnedCardInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		OwnedCardInfo card = (OwnedCardInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(OwnedCardInfo));
		// GetBoolean reads slot 3 as the Lua boolean isAdd.
		bool isAdd = LuaScriptMgr.GetBoolean(L, 3);
		obj.ReplaceOwnedCardInfo(card,isAdd);
		return 0;
	}

	/// <summary>
	/// This binding and SortWantedCardInfo and FillWantedCardData below take only the object and
	/// return nothing. Whatever they change stays inside the package instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SortOwnedCardInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		obj.SortOwnedCardInfo();
		return 0;
	}

	/// <summary>
	/// Requires exactly four stack values: the object, a player card id and two percentages.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetCardInfoHpMp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int playerCardID = (int)LuaScriptMgr.GetNumber(L, 2);
		// The Lua double is narrowed to float, which can round values with many significant
		// digits. A value such as 0.5 passes unchanged.
		float hpPercent = (float)LuaScriptMgr.GetNumber(L, 3);
		float mpPercent = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.ResetCardInfoHpMp(playerCardID,hpPercent,mpPercent);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SortWantedCardInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		obj.SortWantedCardInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FillWantedCardData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		obj.FillWantedCardData();
		return 0;
	}

	/// <summary>
	/// Takes an actor id from slot 2 and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveWantedCardInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveWantedCardInfo(actorId);
		return 0;
	}

	/// <summary>
	/// Takes an OwnedCardInfo from slot 2 and pushes the bool result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckCardEquipItemPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		OwnedCardInfo info = (OwnedCardInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(OwnedCardInfo));
		bool o = obj.CheckCardEquipItemPoint(info);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Binds two overloads of CanCallCard under one Lua name, choosing by argument count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanCallCard(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With only the object on the stack, the parameterless overload is called.
		if (count == 1)
		{
			NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
			bool o = obj.CanCallCard();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			// With one extra value, it is read as an actor id and the int overload is called.
			NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
			int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
			bool o = obj.CanCallCard(actorId);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Any other count, including none at all, raises a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataCardPackage.CanCallCard");
		}

		return 0;
	}

	/// <summary>
	/// Takes an actor id and pushes a bool. The next binding takes the same argument and pushes an
	/// int count instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StoneIsEnoughByActorId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.StoneIsEnoughByActorId(actorId);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GhostStoneCountByActorId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GhostStoneCountByActorId(actorId);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Maps a skill type number to an int index. The enum cast accepts values that are not defined
	/// members.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillLevelIndexByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		ESkillType type = (ESkillType)(int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.SkillLevelIndexByType(type);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes a card and a skill type and pushes an int level. The card must be a managed
	/// OwnedCardInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillLevelByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		OwnedCardInfo info = (OwnedCardInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(OwnedCardInfo));
		ESkillType type = (ESkillType)(int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.SkillLevelByType(info,type);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Four stack values are needed: the object, a card, a skill type and an amount. The
	/// OwnedCardInfo returned by the method is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillLevelByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		OwnedCardInfo info = (OwnedCardInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(OwnedCardInfo));
		ESkillType type = (ESkillType)(int)LuaScriptMgr.GetNumber(L, 3);
		// addLevel is truncated like other numbers, so 1.9 becomes 1.
		int addLevel = (int)LuaScriptMgr.GetNumber(L, 4);
		OwnedCardInfo o = obj.AddSkillLevelByType(info,type,addLevel);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// The EMoveType result goes through the Push overload for enums.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActorMoveType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		EMoveType o = obj.ActorMoveType(actorId);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the string result as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActorMoveTypeName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.ActorMoveTypeName(actorId);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// This binding and the next two take an actor id and a seq number, both truncated to int. Only
	/// their result types differ: bool, int and bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasSeqItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		int seq = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.HasSeqItem(actorId,seq);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActorEquipItemBySeq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		int seq = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetActorEquipItemBySeq(actorId,seq);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanQuickEquipItemSeq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		int seq = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.CanQuickEquipItemSeq(actorId,seq);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes an actor id and pushes a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanQuickEquipItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.CanQuickEquipItem(actorId);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Despite the boolean-sounding name, the method returns an ArrayList, which is pushed as a
	/// managed object rather than as true or false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanQuickBuyItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		ArrayList o = obj.CanQuickBuyItem(actorId);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes an actor id and an item number and pushes a bool. IsEquip has the same argument shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanEquipMeetLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		int item = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.CanEquipMeetLevel(actorId,item);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEquip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		int item = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.IsEquip(actorId,item);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only an actor id and pushes a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEquipAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsEquipAll(actorId);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes an actor id and a skill type and pushes a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillTagNew(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		ESkillType type = (ESkillType)(int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.SkillTagNew(actorId,type);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes an actor id and an int tag, and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkillTag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		int tag = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetSkillTag(actorId,tag);
		return 0;
	}

	/// <summary>
	/// This binding and InitSkillTag below take only the object and return nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveSkillTag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		obj.SaveSkillTag();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitSkillTag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		obj.InitSkillTag();
		return 0;
	}

	/// <summary>
	/// Takes an actor id and a star value, both truncated to int, and pushes a float result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStarConfigByActorIdAndStar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		int actorId = (int)LuaScriptMgr.GetNumber(L, 2);
		int star = (int)LuaScriptMgr.GetNumber(L, 3);
		float o = obj.GetStarConfigByActorIdAndStar(actorId,star);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 2 must be a Lua function. GetLuaFunction wraps it as a LuaFunction, which is handed to
	/// SyncCards. Nothing is pushed back, so any result has to reach the script through that
	/// callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SyncCards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCardPackage obj = (NDataCardPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCardPackage");
		LuaFunction cb = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.SyncCards(cb);
		return 0;
	}
}
