/*
 * Exposes the protocol-buffer card message com.norbelio.common.proto.client.OwnedCardInfo to Lua
 * as a read-only library named "NetOwnedCardInfo". Register passes LuaScriptMgr.RegisterLib two
 * tables: one of callable methods and one of named fields, and every field has a getter and a null
 * setter. Each getter follows the same path: it takes the receiver from Lua stack slot 1, casts it
 * to the message type, and raises a Lua error naming the member if there is no receiver; otherwise
 * it pushes one value and returns a count of one. The methods read self from slot 1, and the two
 * list accessors also read a zero-based index from slot 2. The callbacks are only reachable
 * through the tables Register installs, so Register must run on a Lua state before any script uses
 * NetOwnedCardInfo.
 */
using System;
using LuaInterface;

public class NetOwnedCardInfoWrap
{
	/// <summary>
	/// Builds the two registration tables for the Lua state L and installs them with a single
	/// RegisterLib call. The string in each entry is the exact key Lua uses. Renaming a C# callback
	/// leaves the Lua name unchanged, but editing the string changes what scripts must write.
	/// </summary>
	public static void Register(IntPtr L) {
		// Method entries map Lua names to static callbacks with the LuaCSFunction shape: a state
		// pointer in, and a count of pushed results out. "New" maps to _CreateNetOwnedCardInfo, so
		// the usual constructor-style call raises an error instead of creating a message.
		// "GetClassType" hands Lua the System.Type rather than an instance.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetOwnedCardInfoHpMp", GetOwnedCardInfoHpMp),
			new LuaMethod("GetTalentInfos", GetTalentInfos),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetOwnedCardInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a Lua key with a getter and a setter, and every setter here is null,
		// so Lua can read these members but never assign them. Most scalar members come in pairs,
		// Has<Name> and <Name>. In a generated proto2-style message the Has flag reports whether
		// the field was set, and the plain property returns the field default when it was not.
		// Repeated members have no Has flag and appear as <Name>List and <Name>Count.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasId", get_HasId, null),
			new LuaField("Id", get_Id, null),
			new LuaField("HasUserId", get_HasUserId, null),
			new LuaField("UserId", get_UserId, null),
			new LuaField("HasActorId", get_HasActorId, null),
			new LuaField("ActorId", get_ActorId, null),
			new LuaField("HasLevel", get_HasLevel, null),
			new LuaField("Level", get_Level, null),
			new LuaField("HasExp", get_HasExp, null),
			new LuaField("Exp", get_Exp, null),
			new LuaField("HasSkill1Level", get_HasSkill1Level, null),
			new LuaField("Skill1Level", get_Skill1Level, null),
			new LuaField("HasSkill2Level", get_HasSkill2Level, null),
			new LuaField("Skill2Level", get_Skill2Level, null),
			new LuaField("HasSkill3Level", get_HasSkill3Level, null),
			new LuaField("Skill3Level", get_Skill3Level, null),
			new LuaField("HasSkill4Level", get_HasSkill4Level, null),
			new LuaField("Skill4Level", get_Skill4Level, null),
			new LuaField("HasSkill5Level", get_HasSkill5Level, null),
			new LuaField("Skill5Level", get_Skill5Level, null),
			new LuaField("HasFightNum", get_HasFightNum, null),
			new LuaField("FightNum", get_FightNum, null),
			new LuaField("HasStar", get_HasStar, null),
			new LuaField("Star", get_Star, null),
			new LuaField("HasQuality", get_HasQuality, null),
			new LuaField("Quality", get_Quality, null),
			new LuaField("HasStr", get_HasStr, null),
			new LuaField("Str", get_Str, null),
			new LuaField("HasStrOffset", get_HasStrOffset, null),
			new LuaField("StrOffset", get_StrOffset, null),
			new LuaField("HasDex", get_HasDex, null),
			new LuaField("Dex", get_Dex, null),
			new LuaField("HasDexOffset", get_HasDexOffset, null),
			new LuaField("DexOffset", get_DexOffset, null),
			new LuaField("HasInt", get_HasInt, null),
			new LuaField("Int", get_Int, null),
			new LuaField("HasIntOffset", get_HasIntOffset, null),
			new LuaField("IntOffset", get_IntOffset, null),
			new LuaField("HasBlood", get_HasBlood, null),
			new LuaField("Blood", get_Blood, null),
			new LuaField("HasBloodOffset", get_HasBloodOffset, null),
			new LuaField("BloodOffset", get_BloodOffset, null),
			new LuaField("HasPhysicalAttack", get_HasPhysicalAttack, null),
			new LuaField("PhysicalAttack", get_PhysicalAttack, null),
			new LuaField("HasPhysicalAttackOffset", get_HasPhysicalAttackOffset, null),
			new LuaField("PhysicalAttackOffset", get_PhysicalAttackOffset, null),
			new LuaField("HasMagicAttack", get_HasMagicAttack, null),
			new LuaField("MagicAttack", get_MagicAttack, null),
			new LuaField("HasMagicAttackOffset", get_HasMagicAttackOffset, null),
			new LuaField("MagicAttackOffset", get_MagicAttackOffset, null),
			new LuaField("HasPhysicalDefence", get_HasPhysicalDefence, null),
			new LuaField("PhysicalDefence", get_PhysicalDefence, null),
			new LuaField("HasPhysicalDefenceOffset", get_HasPhysicalDefenceOffset, null),
			new LuaField("PhysicalDefenceOffset", get_PhysicalDefenceOffset, null),
			new LuaField("HasMagicDefence", get_HasMagicDefence, null),
			new LuaField("MagicDefence", get_MagicDefence, null),
			new LuaField("HasMagicDefenceOffset", get_HasMagicDefenceOffset, null),
			new LuaField("MagicDefenceOffset", get_MagicDefenceOffset, null),
			new LuaField("HasPhysicalCritical", get_HasPhysicalCritical, null),
			new LuaField("PhysicalCritical", get_PhysicalCritical, null),
			new LuaField("HasPhysicalCriticalOffset", get_HasPhysicalCriticalOffset, null),
			new LuaField("PhysicalCriticalOffset", get_PhysicalCriticalOffset, null),
			new LuaField("HasMagicCritical", get_HasMagicCritical, null),
			new LuaField("MagicCritical", get_MagicCritical, null),
			new LuaField("HasMagicCriticaloffset", get_HasMagicCriticaloffset, null),
			new LuaField("MagicCriticaloffset", get_MagicCriticaloffset, null),
			new LuaField("HasPhysicalPenetrate", get_HasPhysicalPenetrate, null),
			new LuaField("PhysicalPenetrate", get_PhysicalPenetrate, null),
			new LuaField("HasPhysicalPenetrateoffset", get_HasPhysicalPenetrateoffset, null),
			new LuaField("PhysicalPenetrateoffset", get_PhysicalPenetrateoffset, null),
			new LuaField("HasMagicPenetrate", get_HasMagicPenetrate, null),
			new LuaField("MagicPenetrate", get_MagicPenetrate, null),
			new LuaField("HasMagicPenetrateOffset", get_HasMagicPenetrateOffset, null),
			new LuaField("MagicPenetrateOffset", get_MagicPenetrateOffset, null),
			new LuaField("HasPhysicalStealLife", get_HasPhysicalStealLife, null),
			new LuaField("PhysicalStealLife", get_PhysicalStealLife, null),
			new LuaField("HasPhysicalStealLifeOffset", get_HasPhysicalStealLifeOffset, null),
			new LuaField("PhysicalStealLifeOffset", get_PhysicalStealLifeOffset, null),
			new LuaField("HasMagicStealLife", get_HasMagicStealLife, null),
			new LuaField("MagicStealLife", get_MagicStealLife, null),
			new LuaField("HasMagicStealLifeOffset", get_HasMagicStealLifeOffset, null),
			new LuaField("MagicStealLifeOffset", get_MagicStealLifeOffset, null),
			new LuaField("HasSpeed", get_HasSpeed, null),
			new LuaField("Speed", get_Speed, null),
			new LuaField("HasSpeedOffset", get_HasSpeedOffset, null),
			new LuaField("SpeedOffset", get_SpeedOffset, null),
			new LuaField("HasRecoverBlood", get_HasRecoverBlood, null),
			new LuaField("RecoverBlood", get_RecoverBlood, null),
			new LuaField("HasRecoverBloodOffset", get_HasRecoverBloodOffset, null),
			new LuaField("RecoverBloodOffset", get_RecoverBloodOffset, null),
			new LuaField("HasRecoverAnger", get_HasRecoverAnger, null),
			new LuaField("RecoverAnger", get_RecoverAnger, null),
			new LuaField("HasRecoverAngerOffset", get_HasRecoverAngerOffset, null),
			new LuaField("RecoverAngerOffset", get_RecoverAngerOffset, null),
			new LuaField("HasPhysicalOff", get_HasPhysicalOff, null),
			new LuaField("PhysicalOff", get_PhysicalOff, null),
			new LuaField("HasPhysicalOffOffset", get_HasPhysicalOffOffset, null),
			new LuaField("PhysicalOffOffset", get_PhysicalOffOffset, null),
			new LuaField("HasMagicOff", get_HasMagicOff, null),
			new LuaField("MagicOff", get_MagicOff, null),
			new LuaField("HasMagicOffOffset", get_HasMagicOffOffset, null),
			new LuaField("MagicOffOffset", get_MagicOffOffset, null),
			new LuaField("HasEquipedItemSeq", get_HasEquipedItemSeq, null),
			new LuaField("EquipedItemSeq", get_EquipedItemSeq, null),
			new LuaField("OwnedCardInfoHpMpList", get_OwnedCardInfoHpMpList, null),
			new LuaField("OwnedCardInfoHpMpCount", get_OwnedCardInfoHpMpCount, null),
			new LuaField("HasCanJoinGuildBoss", get_HasCanJoinGuildBoss, null),
			new LuaField("CanJoinGuildBoss", get_CanJoinGuildBoss, null),
			new LuaField("TalentInfosList", get_TalentInfosList, null),
			new LuaField("TalentInfosCount", get_TalentInfosCount, null),
			new LuaField("HasAvatar", get_HasAvatar, null),
			new LuaField("Avatar", get_Avatar, null),
			new LuaField("HasZhuanwuStar", get_HasZhuanwuStar, null),
			new LuaField("ZhuanwuStar", get_ZhuanwuStar, null),
			new LuaField("HasIsMercenary", get_HasIsMercenary, null),
			new LuaField("IsMercenary", get_IsMercenary, null),
			new LuaField("HasPayGold", get_HasPayGold, null),
			new LuaField("PayGold", get_PayGold, null),
			new LuaField("HasOwnerName", get_HasOwnerName, null),
			new LuaField("OwnerName", get_OwnerName, null),
			new LuaField("HasHaveMercenary", get_HasHaveMercenary, null),
			new LuaField("HaveMercenary", get_HaveMercenary, null),
			new LuaField("HasIsFreeze", get_HasIsFreeze, null),
			new LuaField("IsFreeze", get_IsFreeze, null),
			new LuaField("HasExtraProperty1Level", get_HasExtraProperty1Level, null),
			new LuaField("ExtraProperty1Level", get_ExtraProperty1Level, null),
			new LuaField("HasExtraProperty2Level", get_HasExtraProperty2Level, null),
			new LuaField("ExtraProperty2Level", get_ExtraProperty2Level, null),
			new LuaField("HasExtraProperty3Level", get_HasExtraProperty3Level, null),
			new LuaField("ExtraProperty3Level", get_ExtraProperty3Level, null),
		};

		// RegisterLib receives the Lua-visible name, the wrapped CLR type, both tables and, last,
		// GeneratedMessageLite<OwnedCardInfo, OwnedCardInfo.Builder> as the base type tied to this
		// library. Keys are case-sensitive and copy the generated property names as they stand.
		// MagicCriticaloffset and PhysicalPenetrateoffset use a lower-case "o", while their
		// neighbours use "Offset", so a script that writes MagicCriticalOffset does not match the
		// registered key.
		LuaScriptMgr.RegisterLib(L, "NetOwnedCardInfo", typeof(com.norbelio.common.proto.client.OwnedCardInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.OwnedCardInfo, com.norbelio.common.proto.client.OwnedCardInfo.Builder>));
	}

	/// <summary>
	/// Bound to "New". It raises a Lua error whose text names the full message type, so scripts
	/// cannot construct an OwnedCardInfo through this library.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetOwnedCardInfo(IntPtr L) {
		// luaL_error raises a Lua error carrying this text, so a script's
		// NetOwnedCardInfo.New(...) call fails at this point with that message.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.OwnedCardInfo class does not have a constructor function");
		// Zero tells Lua that no return values were pushed, which matches the stack, since nothing
		// was placed on it.
		return 0;
	}

	/// <summary>
	/// The Type is resolved once, when the wrapper class is initialised, and the same object is
	/// returned by every GetClassType call.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.OwnedCardInfo);
	/// <summary>
	/// Bound to "GetClassType". It reads nothing from the stack and pushes the cached System.Type
	/// of the message, giving Lua a handle on the CLR type itself rather than on a card instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		// One value was pushed: the Type object.
		return 1;
	}

	/// <summary>
	/// Getter for the Lua key HasId, called when a script reads card.HasId with the card in stack
	/// slot 1. Every getter below repeats this shape exactly; only the member name in the two error
	/// strings and the property read at the end change, so a change to the error handling must be
	/// made in each of them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasId(IntPtr L) {
		// Slot 1 holds the indexed value. A wrapped message resolves here to its CLR instance, and
		// a null result is handled below as "nothing to read from".
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// An explicit cast lets null through as null, but a non-null object of any other CLR type
		// throws InvalidCastException here, before the null check runs.
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		// With no receiver, the error text is chosen from the Lua type of slot 1 so that it reads
		// like Lua's own indexing errors.
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means the key was looked up on a plain Lua table rather than on a
			// wrapped message, so the key is reported as an unknown member. For example, reading
			// HasId that way gives "unknown member name HasId".
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasId");
			} else {
				// Every other slot-1 type whose lookup came back null gets the nil-style message,
				// such as "attempt to index HasId on a nil value", whatever its actual Lua type
				// was.
				LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
			}
		}

		// The presence flag reaches Lua as a boolean. It is true only when Id was set in this
		// message.
		LuaScriptMgr.Push(L, obj.HasId);
		// Exactly one value was pushed, so the field read in Lua evaluates to that single value.
		return 1;
	}

	/// <summary>
	/// Getter for Id. When HasId is false the generated property still returns a value, the field
	/// default, so a script that must tell "not set" from "set to the default" reads HasId first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Id");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
			}
		}

		// The overload of Push is fixed at compile time from the property's static type, so
		// changing the field's type in the message changes which overload runs and how Lua
		// receives the value.
		LuaScriptMgr.Push(L, obj.Id);
		return 1;
	}

	/// <summary>
	/// Presence flag for UserId. The wrapper does no caching: each read of card.HasUserId from Lua
	/// crosses into C# again and reads the property again, so ten reads in a loop make ten calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasUserId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasUserId);
		return 1;
	}

	/// <summary>
	/// Getter for UserId. Both error strings below name "UserId", so a script error points at the
	/// exact key that was read, not at the whole message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UserId);
		return 1;
	}

	/// <summary>
	/// Presence flag for ActorId. A typical script guard is "if card.HasActorId then local a =
	/// card.ActorId end", which calls this getter first and get_ActorId only when the flag is true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasActorId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasActorId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasActorId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasActorId);
		return 1;
	}

	/// <summary>
	/// Getter for ActorId. Like the others it uses the receiver only and ignores any further stack
	/// values, because field reads supply just the object and the key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActorId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ActorId");
			} else {
				// The nil-style text is used for every non-table value in slot 1 whose object
				// lookup gave null, including userdata that does not map to a CLR object.
				LuaDLL.luaL_error(L, "attempt to index ActorId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ActorId);
		return 1;
	}

	/// <summary>
	/// Presence flag for Level. False means Level was not set in this message; it does not mean
	/// Level holds any particular number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasLevel(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasLevel");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasLevel);
		return 1;
	}

	/// <summary>
	/// Getter for Level. For example, with HasLevel false, card.Level still returns the default and
	/// raises no error; only a missing receiver reaches the error branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Level);
		return 1;
	}

	/// <summary>
	/// Presence flag for Exp. The Lua idiom "card.HasExp and card.Exp or 0" calls this getter, then
	/// calls get_Exp only when the flag is true; when it is false, Lua short-circuits to 0 with a
	/// single call into C#.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasExp(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasExp");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasExp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasExp);
		return 1;
	}

	/// <summary>
	/// Getter for Exp. Because the cast comes before the null test, only a null receiver or one of
	/// the correct type reaches the branch that picks an error message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Exp(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Exp");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Exp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Exp);
		return 1;
	}

	/// <summary>
	/// First of five numbered skill-level pairs, Skill1Level to Skill5Level. They are separate
	/// fields, so Lua cannot index them by number and must build the key string, for example
	/// card["Skill" .. i .. "Level"] for i from 1 to 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSkill1Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasSkill1Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasSkill1Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSkill1Level);
		return 1;
	}

	/// <summary>
	/// Getter for Skill1Level. With the key-building pattern above, i = 1 resolves to this
	/// callback, while i = 6 builds a key that was never registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Skill1Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Skill1Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Skill1Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Skill1Level);
		return 1;
	}

	/// <summary>
	/// Presence flag for Skill2Level. It is independent of the flags for the other skill slots, so
	/// any subset of the five may be set in one message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSkill2Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasSkill2Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasSkill2Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSkill2Level);
		return 1;
	}

	/// <summary>
	/// Getter for Skill2Level. It returns the stored value whether or not HasSkill2Level is true;
	/// the flag alone tells the two cases apart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Skill2Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Skill2Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Skill2Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Skill2Level);
		return 1;
	}

	/// <summary>
	/// Presence flag for Skill3Level, read from the message in slot 1 exactly like the other flags.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSkill3Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasSkill3Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasSkill3Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSkill3Level);
		return 1;
	}

	/// <summary>
	/// Getter for Skill3Level. A receiver that is neither a table nor a wrapped message produces
	/// "attempt to index Skill3Level on a nil value".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Skill3Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Skill3Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Skill3Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Skill3Level);
		return 1;
	}

	/// <summary>
	/// Presence flag for Skill4Level. The numbering is part of the key, so "Skill4Level" and
	/// "skill4level" are different Lua keys and only the first is registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSkill4Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasSkill4Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasSkill4Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSkill4Level);
		return 1;
	}

	/// <summary>
	/// Getter for Skill4Level. The value is read fresh from the message on every access; no copy is
	/// kept in the wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Skill4Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Skill4Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Skill4Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Skill4Level);
		return 1;
	}

	/// <summary>
	/// Presence flag for Skill5Level, the last of the numbered skill slots registered in the field
	/// table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSkill5Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasSkill5Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasSkill5Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSkill5Level);
		return 1;
	}

	/// <summary>
	/// Getter for Skill5Level. Reading it from a plain Lua table instead of a message yields
	/// "unknown member name Skill5Level".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Skill5Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Skill5Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Skill5Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Skill5Level);
		return 1;
	}

	/// <summary>
	/// Presence flag for FightNum. As with every Has getter, the result is a flag about the field,
	/// not the field's own value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasFightNum(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasFightNum");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasFightNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasFightNum);
		return 1;
	}

	/// <summary>
	/// Getter for FightNum. The property is read once and pushed directly; this wrapper does no
	/// conversion, clamping or rounding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightNum(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name FightNum");
			} else {
				LuaDLL.luaL_error(L, "attempt to index FightNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FightNum);
		return 1;
	}

	/// <summary>
	/// Presence flag for Star. ZhuanwuStar, further down, is a separate field with its own flag,
	/// and neither getter reads the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStar(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasStar");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasStar on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasStar);
		return 1;
	}

	/// <summary>
	/// Getter for Star. It reports the stored value, or the default when HasStar is false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Star(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Star");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Star on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Star);
		return 1;
	}

	/// <summary>
	/// Presence flag for Quality, read with the same receiver checks as every other field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasQuality(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasQuality");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasQuality on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasQuality);
		return 1;
	}

	/// <summary>
	/// Getter for Quality. Only slot 1 is read; the key Lua used to reach this callback is already
	/// fixed by the field table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Quality(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Quality");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Quality on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Quality);
		return 1;
	}

	/// <summary>
	/// From Str onward, most attributes come as four keys: HasX, X, HasXOffset and XOffset. The
	/// base value and its offset are separate fields with separate presence flags, and nothing in
	/// this wrapper combines them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStr(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasStr");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasStr on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasStr);
		return 1;
	}

	/// <summary>
	/// Getter for the base Str value only. The related offset is not included; it is read through
	/// the StrOffset key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Str(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Str");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Str on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Str);
		return 1;
	}

	/// <summary>
	/// Presence flag for StrOffset. An offset can be set while the base is not, or the reverse,
	/// because each has its own flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStrOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasStrOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasStrOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasStrOffset);
		return 1;
	}

	/// <summary>
	/// Getter for StrOffset. A script that wants a total must add the two values itself; for
	/// example, Str 100 and StrOffset 15 give 115 only after card.Str + card.StrOffset in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StrOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name StrOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index StrOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StrOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for the base Dex value, the second of the four-key attribute groups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDex(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasDex");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasDex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasDex);
		return 1;
	}

	/// <summary>
	/// Getter for Dex. The error branch above names "Dex" literally, so a bad receiver is reported
	/// against this key and not against DexOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dex(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Dex");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Dex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Dex);
		return 1;
	}

	/// <summary>
	/// Presence flag for DexOffset, independent of HasDex.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDexOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasDexOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasDexOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasDexOffset);
		return 1;
	}

	/// <summary>
	/// Getter for DexOffset. It pushes the raw stored offset; any sign or scale it carries is
	/// passed to Lua unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DexOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name DexOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index DexOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DexOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for Int. "Int" is an ordinary string key in Lua, so card.Int and card["Int"]
	/// both reach get_Int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasInt(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasInt");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasInt on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasInt);
		return 1;
	}

	/// <summary>
	/// Getter for Int, the base value of the third four-key attribute group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Int(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Int");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Int on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Int);
		return 1;
	}

	/// <summary>
	/// Presence flag for IntOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIntOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasIntOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasIntOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIntOffset);
		return 1;
	}

	/// <summary>
	/// Getter for IntOffset. Like the other offset getters, it returns the stored value without
	/// reference to the base Int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IntOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name IntOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index IntOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IntOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for Blood, which starts the next base and offset group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBlood(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasBlood");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasBlood on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasBlood);
		return 1;
	}

	/// <summary>
	/// Getter for Blood. It returns the field default when HasBlood is false; there is no nil
	/// result for an unset field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Blood(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Blood");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Blood on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Blood);
		return 1;
	}

	/// <summary>
	/// Presence flag for BloodOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBloodOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasBloodOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasBloodOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasBloodOffset);
		return 1;
	}

	/// <summary>
	/// Getter for BloodOffset. Reading it through a table receiver produces "unknown member name
	/// BloodOffset".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BloodOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name BloodOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index BloodOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BloodOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for PhysicalAttack. The physical and magic variants that follow are separate
	/// fields, each with its own Has key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalAttack(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalAttack");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalAttack on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalAttack);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalAttack, pushed with the Push overload matching the property's static
	/// type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalAttack(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalAttack");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalAttack on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalAttack);
		return 1;
	}

	/// <summary>
	/// Presence flag for PhysicalAttackOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalAttackOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalAttackOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalAttackOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalAttackOffset);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalAttackOffset. Only this property is read; PhysicalAttack is not
	/// consulted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalAttackOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalAttackOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalAttackOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalAttackOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicAttack, the magic counterpart of HasPhysicalAttack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicAttack(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicAttack");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicAttack on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicAttack);
		return 1;
	}

	/// <summary>
	/// Getter for MagicAttack. The same message can carry PhysicalAttack without MagicAttack, and
	/// the two flags report this separately.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicAttack(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicAttack");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicAttack on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicAttack);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicAttackOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicAttackOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicAttackOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicAttackOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicAttackOffset);
		return 1;
	}

	/// <summary>
	/// Getter for MagicAttackOffset, pushed as the single result of the field read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicAttackOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicAttackOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicAttackOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicAttackOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for PhysicalDefence. The key keeps the spelling "Defence" and must be written
	/// that way in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalDefence(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalDefence");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalDefence on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalDefence);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalDefence. Because setters are null, a Lua assignment to this key cannot
	/// change the message through this library.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalDefence(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalDefence");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalDefence on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalDefence);
		return 1;
	}

	/// <summary>
	/// Presence flag for PhysicalDefenceOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalDefenceOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalDefenceOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalDefenceOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalDefenceOffset);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalDefenceOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalDefenceOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalDefenceOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalDefenceOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalDefenceOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicDefence, spelled with "Defence" like its physical counterpart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicDefence(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicDefence");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicDefence on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicDefence);
		return 1;
	}

	/// <summary>
	/// Getter for MagicDefence. It returns the default value rather than raising an error when the
	/// field is absent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicDefence(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicDefence");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicDefence on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicDefence);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicDefenceOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicDefenceOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicDefenceOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicDefenceOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicDefenceOffset);
		return 1;
	}

	/// <summary>
	/// Getter for MagicDefenceOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicDefenceOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicDefenceOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicDefenceOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicDefenceOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for PhysicalCritical.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalCritical(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalCritical");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalCritical on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalCritical);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalCritical. The value is passed through as stored, with no unit conversion
	/// in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalCritical(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalCritical");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalCritical on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalCritical);
		return 1;
	}

	/// <summary>
	/// Presence flag for PhysicalCriticalOffset, which uses the capitalised "Offset" form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalCriticalOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalCriticalOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalCriticalOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalCriticalOffset);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalCriticalOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalCriticalOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalCriticalOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalCriticalOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalCriticalOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicCritical.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicCritical(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicCritical");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicCritical on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicCritical);
		return 1;
	}

	/// <summary>
	/// Getter for MagicCritical.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicCritical(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicCritical");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicCritical on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicCritical);
		return 1;
	}

	/// <summary>
	/// Presence flag for the offset of MagicCritical. Its key is HasMagicCriticaloffset with a
	/// lower-case "o"; HasMagicCriticalOffset is not registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicCriticaloffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicCriticaloffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicCriticaloffset on a nil value");
			}
		}

		// The property name matches the Lua key letter for letter, lower-case "offset" included.
		LuaScriptMgr.Push(L, obj.HasMagicCriticaloffset);
		return 1;
	}

	/// <summary>
	/// Getter for MagicCriticaloffset. Scripts must use this exact casing, unlike
	/// PhysicalCriticalOffset two groups up.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicCriticaloffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicCriticaloffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicCriticaloffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicCriticaloffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for PhysicalPenetrate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalPenetrate(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalPenetrate");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalPenetrate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalPenetrate);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalPenetrate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalPenetrate(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalPenetrate");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalPenetrate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalPenetrate);
		return 1;
	}

	/// <summary>
	/// Presence flag for the offset of PhysicalPenetrate. The key ends in lower-case "offset", as
	/// in HasMagicCriticaloffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalPenetrateoffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalPenetrateoffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalPenetrateoffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalPenetrateoffset);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalPenetrateoffset. The lower-case "o" is part of both the Lua key and the
	/// C# property read below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalPenetrateoffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalPenetrateoffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalPenetrateoffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalPenetrateoffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicPenetrate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicPenetrate(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicPenetrate");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicPenetrate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicPenetrate);
		return 1;
	}

	/// <summary>
	/// Getter for MagicPenetrate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicPenetrate(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicPenetrate");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicPenetrate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicPenetrate);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicPenetrateOffset. Unlike the physical counterpart, this key uses a
	/// capital "O", so the two penetrate offsets are spelled differently in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicPenetrateOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicPenetrateOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicPenetrateOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicPenetrateOffset);
		return 1;
	}

	/// <summary>
	/// Getter for MagicPenetrateOffset, with a capital "O" as registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicPenetrateOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicPenetrateOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicPenetrateOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicPenetrateOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for PhysicalStealLife.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalStealLife(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalStealLife");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalStealLife on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalStealLife);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalStealLife.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalStealLife(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalStealLife");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalStealLife on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalStealLife);
		return 1;
	}

	/// <summary>
	/// Presence flag for PhysicalStealLifeOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalStealLifeOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalStealLifeOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalStealLifeOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalStealLifeOffset);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalStealLifeOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalStealLifeOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalStealLifeOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalStealLifeOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalStealLifeOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicStealLife.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicStealLife(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicStealLife");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicStealLife on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicStealLife);
		return 1;
	}

	/// <summary>
	/// Getter for MagicStealLife. It reads only this property; the physical variant is a separate
	/// field and a separate callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicStealLife(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicStealLife");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicStealLife on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicStealLife);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicStealLifeOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicStealLifeOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicStealLifeOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicStealLifeOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicStealLifeOffset);
		return 1;
	}

	/// <summary>
	/// Getter for MagicStealLifeOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicStealLifeOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicStealLifeOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicStealLifeOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicStealLifeOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for Speed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSpeed(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasSpeed");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasSpeed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSpeed);
		return 1;
	}

	/// <summary>
	/// Getter for Speed. It pushes the stored value, or the default when HasSpeed is false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Speed(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Speed");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Speed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Speed);
		return 1;
	}

	/// <summary>
	/// Presence flag for SpeedOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSpeedOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasSpeedOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasSpeedOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSpeedOffset);
		return 1;
	}

	/// <summary>
	/// Getter for SpeedOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SpeedOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SpeedOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index SpeedOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SpeedOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for RecoverBlood.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRecoverBlood(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasRecoverBlood");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasRecoverBlood on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasRecoverBlood);
		return 1;
	}

	/// <summary>
	/// Getter for RecoverBlood. This is a separate field from Blood and BloodOffset, and each has
	/// its own pair of keys.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RecoverBlood(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name RecoverBlood");
			} else {
				LuaDLL.luaL_error(L, "attempt to index RecoverBlood on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.RecoverBlood);
		return 1;
	}

	/// <summary>
	/// Presence flag for RecoverBloodOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRecoverBloodOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasRecoverBloodOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasRecoverBloodOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasRecoverBloodOffset);
		return 1;
	}

	/// <summary>
	/// Getter for RecoverBloodOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RecoverBloodOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name RecoverBloodOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index RecoverBloodOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.RecoverBloodOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for RecoverAnger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRecoverAnger(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasRecoverAnger");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasRecoverAnger on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasRecoverAnger);
		return 1;
	}

	/// <summary>
	/// Getter for RecoverAnger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RecoverAnger(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name RecoverAnger");
			} else {
				LuaDLL.luaL_error(L, "attempt to index RecoverAnger on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.RecoverAnger);
		return 1;
	}

	/// <summary>
	/// Presence flag for RecoverAngerOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRecoverAngerOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasRecoverAngerOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasRecoverAngerOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasRecoverAngerOffset);
		return 1;
	}

	/// <summary>
	/// Getter for RecoverAngerOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RecoverAngerOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name RecoverAngerOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index RecoverAngerOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.RecoverAngerOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for PhysicalOff.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalOff(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalOff");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalOff on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalOff);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalOff, read with the same receiver checks as every other field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalOff(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalOff");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalOff on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalOff);
		return 1;
	}

	/// <summary>
	/// Presence flag for the offset of PhysicalOff. The key is HasPhysicalOffOffset, with "Off"
	/// twice, and must be written that way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPhysicalOffOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPhysicalOffOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPhysicalOffOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPhysicalOffOffset);
		return 1;
	}

	/// <summary>
	/// Getter for PhysicalOffOffset, the separately stored offset of PhysicalOff.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicalOffOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PhysicalOffOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PhysicalOffOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PhysicalOffOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicOff.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicOff(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicOff");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicOff on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicOff);
		return 1;
	}

	/// <summary>
	/// Getter for MagicOff.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicOff(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicOff");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicOff on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicOff);
		return 1;
	}

	/// <summary>
	/// Presence flag for MagicOffOffset, which also contains "Off" twice in its key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMagicOffOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasMagicOffOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasMagicOffOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMagicOffOffset);
		return 1;
	}

	/// <summary>
	/// Getter for MagicOffOffset, the last of the base and offset attribute groups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicOffOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MagicOffOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MagicOffOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MagicOffOffset);
		return 1;
	}

	/// <summary>
	/// Presence flag for EquipedItemSeq. The key keeps the spelling "Equiped", and
	/// "EquippedItemSeq" is not registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEquipedItemSeq(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasEquipedItemSeq");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasEquipedItemSeq on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasEquipedItemSeq);
		return 1;
	}

	/// <summary>
	/// Getter for EquipedItemSeq. Unlike the scalar getters, it pushes its value with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EquipedItemSeq(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name EquipedItemSeq");
			} else {
				LuaDLL.luaL_error(L, "attempt to index EquipedItemSeq on a nil value");
			}
		}

		// PushObject hands Lua the object reference itself rather than going through a value-typed
		// Push overload, so Lua receives the CLR object.
		LuaScriptMgr.PushObject(L, obj.EquipedItemSeq);
		return 1;
	}

	/// <summary>
	/// Getter for the whole repeated HpMp field. There is no Has key for a repeated member; an
	/// unset list is simply empty. The collection is pushed as one object, and single elements are
	/// also available through card:GetOwnedCardInfoHpMp(i).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OwnedCardInfoHpMpList(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name OwnedCardInfoHpMpList");
			} else {
				LuaDLL.luaL_error(L, "attempt to index OwnedCardInfoHpMpList on a nil value");
			}
		}

		// The list object itself is pushed with PushObject; it is not converted into a Lua table.
		LuaScriptMgr.PushObject(L, obj.OwnedCardInfoHpMpList);
		return 1;
	}

	/// <summary>
	/// Number of entries in the repeated HpMp field. An empty list gives 0, which is also the
	/// exclusive upper bound for the zero-based index that GetOwnedCardInfoHpMp takes; for example,
	/// a count of 3 allows indexes 0, 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OwnedCardInfoHpMpCount(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name OwnedCardInfoHpMpCount");
			} else {
				LuaDLL.luaL_error(L, "attempt to index OwnedCardInfoHpMpCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OwnedCardInfoHpMpCount);
		return 1;
	}

	/// <summary>
	/// Presence flag for CanJoinGuildBoss.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCanJoinGuildBoss(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasCanJoinGuildBoss");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasCanJoinGuildBoss on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasCanJoinGuildBoss);
		return 1;
	}

	/// <summary>
	/// Getter for CanJoinGuildBoss. When HasCanJoinGuildBoss is false, Lua gets the field default
	/// rather than nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanJoinGuildBoss(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name CanJoinGuildBoss");
			} else {
				LuaDLL.luaL_error(L, "attempt to index CanJoinGuildBoss on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CanJoinGuildBoss);
		return 1;
	}

	/// <summary>
	/// Getter for the whole repeated TalentInfos field. It is pushed with PushObject as a single
	/// object, parallel to OwnedCardInfoHpMpList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TalentInfosList(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name TalentInfosList");
			} else {
				LuaDLL.luaL_error(L, "attempt to index TalentInfosList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.TalentInfosList);
		return 1;
	}

	/// <summary>
	/// Number of TalentInfos entries. A matching Lua loop is "for i = 0, card.TalentInfosCount - 1
	/// do local t = card:GetTalentInfos(i) end"; with a count of 0 the limit is -1, below the start
	/// of 0, so the body never runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TalentInfosCount(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name TalentInfosCount");
			} else {
				LuaDLL.luaL_error(L, "attempt to index TalentInfosCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TalentInfosCount);
		return 1;
	}

	/// <summary>
	/// Presence flag for Avatar.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasAvatar(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasAvatar");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasAvatar on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasAvatar);
		return 1;
	}

	/// <summary>
	/// Getter for Avatar. The value is read from the message in slot 1 on each access.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Avatar(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Avatar");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Avatar on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Avatar);
		return 1;
	}

	/// <summary>
	/// Presence flag for ZhuanwuStar, kept separate from HasStar.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasZhuanwuStar(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasZhuanwuStar");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasZhuanwuStar on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasZhuanwuStar);
		return 1;
	}

	/// <summary>
	/// Getter for ZhuanwuStar. This key is read as written, with no relation to get_Star in this
	/// wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZhuanwuStar(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ZhuanwuStar");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ZhuanwuStar on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ZhuanwuStar);
		return 1;
	}

	/// <summary>
	/// Presence flag for IsMercenary. This differs from the value itself: a message that carries
	/// IsMercenary set to false gives HasIsMercenary true and IsMercenary false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsMercenary(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasIsMercenary");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasIsMercenary on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIsMercenary);
		return 1;
	}

	/// <summary>
	/// Getter for IsMercenary. It returns the stored flag value, or the default when the field is
	/// absent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsMercenary(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name IsMercenary");
			} else {
				LuaDLL.luaL_error(L, "attempt to index IsMercenary on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsMercenary);
		return 1;
	}

	/// <summary>
	/// Presence flag for PayGold.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPayGold(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPayGold");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPayGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPayGold);
		return 1;
	}

	/// <summary>
	/// Getter for PayGold.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PayGold(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PayGold");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PayGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PayGold);
		return 1;
	}

	/// <summary>
	/// Presence flag for OwnerName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasOwnerName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasOwnerName");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasOwnerName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasOwnerName);
		return 1;
	}

	/// <summary>
	/// Getter for OwnerName. It uses the same Push call as the numeric fields, and the overload
	/// chosen at compile time for the property's type decides how Lua receives the value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OwnerName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name OwnerName");
			} else {
				LuaDLL.luaL_error(L, "attempt to index OwnerName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OwnerName);
		return 1;
	}

	/// <summary>
	/// Presence flag for the HaveMercenary field, so the key is "Has" followed by "HaveMercenary".
	/// It reports whether that field is set, not its value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasHaveMercenary(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasHaveMercenary");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasHaveMercenary on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasHaveMercenary);
		return 1;
	}

	/// <summary>
	/// Getter for HaveMercenary, the value whose presence HasHaveMercenary reports. It is distinct
	/// from IsMercenary above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HaveMercenary(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HaveMercenary");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HaveMercenary on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HaveMercenary);
		return 1;
	}

	/// <summary>
	/// Presence flag for IsFreeze.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsFreeze(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasIsFreeze");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasIsFreeze on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIsFreeze);
		return 1;
	}

	/// <summary>
	/// Getter for IsFreeze. It follows the same pattern as IsMercenary, with presence and value as
	/// separate keys.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsFreeze(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name IsFreeze");
			} else {
				LuaDLL.luaL_error(L, "attempt to index IsFreeze on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsFreeze);
		return 1;
	}

	/// <summary>
	/// Presence flag for ExtraProperty1Level, the first of three numbered extra-property pairs. As
	/// with the skill levels, the number is part of the key string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasExtraProperty1Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasExtraProperty1Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasExtraProperty1Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasExtraProperty1Level);
		return 1;
	}

	/// <summary>
	/// Getter for ExtraProperty1Level.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ExtraProperty1Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ExtraProperty1Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ExtraProperty1Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ExtraProperty1Level);
		return 1;
	}

	/// <summary>
	/// Presence flag for ExtraProperty2Level, independent of the flags for slots 1 and 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasExtraProperty2Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasExtraProperty2Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasExtraProperty2Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasExtraProperty2Level);
		return 1;
	}

	/// <summary>
	/// Getter for ExtraProperty2Level.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ExtraProperty2Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ExtraProperty2Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ExtraProperty2Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ExtraProperty2Level);
		return 1;
	}

	/// <summary>
	/// Presence flag for ExtraProperty3Level.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasExtraProperty3Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasExtraProperty3Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasExtraProperty3Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasExtraProperty3Level);
		return 1;
	}

	/// <summary>
	/// Getter for ExtraProperty3Level, the last field callback. Reading it from a plain table gives
	/// "unknown member name ExtraProperty3Level".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ExtraProperty3Level(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ExtraProperty3Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ExtraProperty3Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ExtraProperty3Level);
		return 1;
	}

	/// <summary>
	/// Bound to the Lua method GetOwnedCardInfoHpMp and meant for colon calls such as
	/// card:GetOwnedCardInfoHpMp(i), which place the message in slot 1 and the index in slot 2. It
	/// returns one element of the repeated HpMp field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOwnedCardInfoHpMp(IntPtr L) {
		// Exactly two stack values are required. A dot call, card.GetOwnedCardInfoHpMp(0), passes
		// only one value and fails this check before anything is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Unlike the field getters, the receiver is fetched with GetNetObjectSelf, which is given
		// the full type name for its own checks on slot 1.
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.OwnedCardInfo");
		// Lua numbers arrive as double, and the (int) cast truncates toward zero, so 1.9 becomes 1
		// and -0.7 becomes 0. In unchecked C#, a value outside the int range has no defined
		// result.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The index is passed through unchanged, so it is zero-based as the generated accessor
		// defines it. A Lua loop from 1 to Count must subtract one before calling.
		com.norbelio.common.proto.client.OwnedCardInfoHpMp o = obj.GetOwnedCardInfoHpMp(arg0);
		// The element is pushed with PushObject as a message reference, so Lua receives one value.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Bound to GetTalentInfos. It mirrors GetOwnedCardInfoHpMp for the repeated TalentInfos field,
	/// with colon-call layout: message in slot 1, zero-based index in slot 2. For example, a count
	/// of 2 from TalentInfosCount allows indexes 0 and 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTalentInfos(IntPtr L) {
		// Self plus one index; any other argument count is rejected before the receiver is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.OwnedCardInfo");
		// The same double-to-int truncation applies: an index of 0.5 from Lua reads element 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The element type is PlayerTalentInfo0, the type the generated accessor returns.
		com.norbelio.common.proto.client.PlayerTalentInfo0 o = obj.GetTalentInfos(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Bound to GetHashCode. It takes only the message, via a colon call or an explicit self, and
	/// pushes the int hash code that the message type computes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L) {
		// One argument only: the receiver. Passing anything extra fails this check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.OwnedCardInfo obj = (com.norbelio.common.proto.client.OwnedCardInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.OwnedCardInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Bound to Equals. It compares slot 1 with slot 2 and pushes a boolean. Unlike the other
	/// methods, it reads self with GetVarObject and an "as" cast, so a receiver that is not an
	/// OwnedCardInfo becomes null instead of failing a type check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast gives null for any value that is not an OwnedCardInfo, so the null case
		// below also covers a receiver of the wrong type.
		com.norbelio.common.proto.client.OwnedCardInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.OwnedCardInfo;
		// The argument is taken as a plain object, so it can be of any type and is not required to
		// be another OwnedCardInfo.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// If the receiver is null, the result is true only when slot 2 also resolved to null. If
		// both slots resolve to null the result is true; a null receiver with a card in slot 2
		// gives false. Otherwise the result is whatever Equals the message type implements,
		// applied to the argument object.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		// The boolean is pushed as the single result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
