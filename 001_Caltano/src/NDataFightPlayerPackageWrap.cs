/*
 * Exposes NDataFightPlayerPackage to Lua. Register builds a table of named static callbacks and
 * read-only field getters, then hands both to LuaScriptMgr.RegisterLib under the global name
 * NDataFightPlayerPackage, with NDataPackage given as the base type. Each callback follows the Lua
 * C calling convention: it reads the package instance from stack slot 1 and its call arguments
 * from slot 2 upward, forwards them to the instance method of the same name, pushes any result,
 * and returns the number of values it pushed. Apart from the cached Type, the wrapper keeps no
 * state, so all data lives in the wrapped package instance. Register must run against a Lua state
 * before any script in that state uses these names.
 */
using UnityEngine;
using System;
using LuaInterface;

/// <summary>
/// Every member is static. Register is the public entry point, and the private callbacks are
/// reached only through the Lua table that it builds.
/// </summary>
public class NDataFightPlayerPackageWrap
{
	/// <summary>
	/// Read by GetClassType, which pushes this System.Type object to Lua each time it is called.
	/// </summary>
	static Type classType = typeof(NDataFightPlayerPackage);

	/// <summary>
	/// Builds both tables fresh on every call. The string in each entry is the name Lua scripts
	/// use, and the delegate is the callback run under that name. Changing a string therefore
	/// changes the Lua-facing API without touching the C# method.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// New maps to _CreateNDataFightPlayerPackage and GetClassType returns the cached Type.
		// Every other name matches the instance method it forwards to.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("CallFunction", CallFunction),
			new LuaMethod("GetPlayersPositions", GetPlayersPositions),
			new LuaMethod("GetMyPlayerPosition", GetMyPlayerPosition),
			new LuaMethod("SetData", SetData),
			new LuaMethod("BuildPlayersFromData", BuildPlayersFromData),
			new LuaMethod("HasPlayer", HasPlayer),
			new LuaMethod("GetPlayerState", GetPlayerState),
			new LuaMethod("GetPlayerPointId", GetPlayerPointId),
			new LuaMethod("GetPlayerMoveInfo", GetPlayerMoveInfo),
			new LuaMethod("MoveArmyReq", MoveArmyReq),
			new LuaMethod("GetSelfArmyInfo", GetSelfArmyInfo),
			new LuaMethod("GetSelfOneArmyInfo", GetSelfOneArmyInfo),
			new LuaMethod("SetSelfOneArmyRevive", SetSelfOneArmyRevive),
			new LuaMethod("SetOtherOneArmyRevive", SetOtherOneArmyRevive),
			new LuaMethod("GetMoveSpeed", GetMoveSpeed),
			new LuaMethod("GetPlayerCount", GetPlayerCount),
			new LuaMethod("GetTeamFightNumber", GetTeamFightNumber),
			new LuaMethod("GetAllTeamFightNumber", GetAllTeamFightNumber),
			new LuaMethod("GetTotalFightingPower", GetTotalFightingPower),
			new LuaMethod("GetFightNumberAddition", GetFightNumberAddition),
			new LuaMethod("GetTeamCurrentFightNumber", GetTeamCurrentFightNumber),
			new LuaMethod("GetTeamNumber", GetTeamNumber),
			new LuaMethod("GetOneArmyHeroInfo", GetOneArmyHeroInfo),
			new LuaMethod("GetUserInfoFromRoad", GetUserInfoFromRoad),
			new LuaMethod("GetGuildBattleArmyState", GetGuildBattleArmyState),
			new LuaMethod("GetGuildBattleArmyRevivalTime", GetGuildBattleArmyRevivalTime),
			new LuaMethod("GetGuildBattleArmyGarrisonPointId", GetGuildBattleArmyGarrisonPointId),
			new LuaMethod("GetSelfAttackableArmyInfo", GetSelfAttackableArmyInfo),
			new LuaMethod("IsSelfHaveAttackableArmy", IsSelfHaveAttackableArmy),
			new LuaMethod("IsSelfHaveGarrisonInPoint", IsSelfHaveGarrisonInPoint),
			new LuaMethod("OnPlayerMove", OnPlayerMove),
			new LuaMethod("OnPlayerInpoint", OnPlayerInpoint),
			new LuaMethod("OnPlayerUserSpeedUpItem", OnPlayerUserSpeedUpItem),
			new LuaMethod("OnScoreChange", OnScoreChange),
			new LuaMethod("OnScoreAdd", OnScoreAdd),
			new LuaMethod("OnNewPlayerEnter", OnNewPlayerEnter),
			new LuaMethod("OnFight", OnFight),
			new LuaMethod("OnTestDead", OnTestDead),
			new LuaMethod("OnArrange", OnArrange),
			new LuaMethod("OnRecall", OnRecall),
			new LuaMethod("RequestGuildBattleArrange", RequestGuildBattleArrange),
			new LuaMethod("RequestGuildBattleSetBattleArmy", RequestGuildBattleSetBattleArmy),
			new LuaMethod("RequestGuildBattleRecall", RequestGuildBattleRecall),
			new LuaMethod("RequestGetGuildBattleOneUserAllInfo", RequestGetGuildBattleOneUserAllInfo),
			new LuaMethod("RequestGuildBattleUseSpeedUpItem", RequestGuildBattleUseSpeedUpItem),
			new LuaMethod("ClearData", ClearData),
			new LuaMethod("New", _CreateNDataFightPlayerPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// All five fields are registered with a null setter, so Lua can read them through their
		// get_ callbacks but gets no way to assign them through this binding.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("OtherArmyInfo", get_OtherArmyInfo, null),
			new LuaField("OtherUniqueUserInfo", get_OtherUniqueUserInfo, null),
			new LuaField("SelfVipLevel", get_SelfVipLevel, null),
			new LuaField("SelfHasSetArmy", get_SelfHasSetArmy, null),
			new LuaField("SelfScore", get_SelfScore, null),
		};

		// Scripts reach these members through the global name given here, for example
		// NDataFightPlayerPackage.New(). The final argument names NDataPackage as the base type of
		// the registered library.
		LuaScriptMgr.RegisterLib(L, "NDataFightPlayerPackage", typeof(NDataFightPlayerPackage), methods, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native code. Ahead-of-time
	/// compiled Unity builds need this before a managed method can be passed to the Lua library as
	/// a C function pointer, and every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataFightPlayerPackage(IntPtr L)
	{
		// For a freshly called C function, lua_gettop returns the argument count.
		// NDataFightPlayerPackage.New() gives 0 and builds an instance, while New(x) gives 1 and
		// takes the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataFightPlayerPackage obj = new NDataFightPlayerPackage();
			// The new instance is pushed as a wrapped object, and returning 1 tells Lua that this
			// one value is the call's result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Only the parameterless constructor is exposed, so any argument at all raises a Lua
			// error with this message instead of being ignored.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataFightPlayerPackage.New");
		}

		// Reports zero results on the error path.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// No argument-count check is made here, so extra values passed by Lua are left on the
		// stack. The returned count of 1 still selects the Type pushed last.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OtherArmyInfo(IntPtr L)
	{
		// Slot 1 holds the object whose field is read. GetLuaObject converts it to a C# object,
		// and the cast that follows throws InvalidCastException if it is a C# object of some other
		// type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)o;

		// A null result means slot 1 did not map to a package instance. If slot 1 is a Lua table,
		// for example the field indexed on a table that is not a wrapped instance, the error
		// reports an unknown member; for nil or any other value it reports indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OtherArmyInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index OtherArmyInfo on a nil value");
		}

		// The field value is pushed with PushObject, so Lua receives it as an object reference
		// rather than a number or string.
		LuaScriptMgr.PushObject(L, obj.OtherArmyInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OtherUniqueUserInfo(IntPtr L)
	{
		// Same null handling as get_OtherArmyInfo. Only the member name in the two messages
		// differs, and it has to stay in step with the name registered in the fields table.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OtherUniqueUserInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index OtherUniqueUserInfo on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.OtherUniqueUserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SelfVipLevel(IntPtr L)
	{
		// Same slot-1 lookup and error split as the getters above, this time for SelfVipLevel.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SelfVipLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index SelfVipLevel on a nil value");
		}

		// Uses the Push overload chosen by the member's declared type instead of PushObject, so
		// the value is pushed through the overload written for that type.
		LuaScriptMgr.Push(L, obj.SelfVipLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SelfHasSetArmy(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SelfHasSetArmy");
			else
				LuaDLL.luaL_error(L, "attempt to index SelfHasSetArmy on a nil value");
		}

		// Like SelfVipLevel, SelfHasSetArmy goes through the Push overload for its declared type.
		LuaScriptMgr.Push(L, obj.SelfHasSetArmy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SelfScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SelfScore");
			else
				LuaDLL.luaL_error(L, "attempt to index SelfScore on a nil value");
		}

		// SelfScore is pushed the same way. This is the last of the five read-only fields.
		LuaScriptMgr.Push(L, obj.SelfScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallFunction(IntPtr L)
	{
		// CallFunction is the one method here without CheckArgsCount, because it accepts any
		// number of values. count is the full stack size, including the instance and the function
		// name.
		int count = LuaDLL.lua_gettop(L);
		// GetNetObjectSelf reads the instance from slot 1, where Lua's colon syntax puts it.
		// Calling pkg.CallFunction("f") with a dot instead of pkg:CallFunction("f") moves "f" into
		// slot 1, and every later argument shifts with it.
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// Slot 2 holds the name string that is passed on as CallFunction's first parameter.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Collects the remaining count - 2 values starting at slot 3. For example,
		// pkg:CallFunction("f", 10, "a") gives count 4 and a two-element array {10, "a"}; with no
		// extra values, count is 2 and the requested length is 0.
		object[] objs1 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		object o = obj.CallFunction(arg0,objs1);
		// CallFunction returns a plain object, so PushVarObject pushes the result according to its
		// runtime type rather than a type fixed here.
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayersPositions(IntPtr L)
	{
		// CheckArgsCount counts the instance too, so 1 means the Lua call passes nothing beyond
		// self. The same rule sets the number in every later wrapper; for example, 4 for
		// MoveArmyReq is self plus three arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattlePlayerPosition[] o = obj.GetPlayersPositions();
		// The result is an array of position messages, so PushArray is used here, while the single
		// message from GetMyPlayerPosition goes through PushObject.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMyPlayerPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattlePlayerPosition o = obj.GetMyPlayerPosition();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// GetVarObject converts slot 2 according to its Lua type, so SetData receives whatever C#
		// object that conversion produces, of any type.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetData(arg0);
		// Nothing is pushed, so the Lua call returns no values.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BuildPlayersFromData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// GetNetObject reads slot 2 as the named message type, and the explicit cast produces the
		// position-info object that BuildPlayersFromData consumes.
		com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo arg0 = (com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo));
		obj.BuildPlayersFromData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// Slot 2 is read as a string and passed on as the lookup key. GetPlayerState,
		// GetPlayerPointId and GetPlayerMoveInfo read their key the same way.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.HasPlayer(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		EGuildBattlePlayerState o = obj.GetPlayerState(arg0);
		// The enum result goes through Push, so Lua gets an EGuildBattlePlayerState value in
		// whatever form that overload produces for it.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerPointId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int o = obj.GetPlayerPointId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerMoveInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		com.norbelio.common.proto.client.GuildBattleEventMove o = obj.GetPlayerMoveInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveArmyReq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// Arguments are read strictly by position: a string in slot 2, then numbers in slots 3 and
		// 4, matching MoveArmyReq's parameter order.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// GetNumber returns a double, and the cast to int truncates toward zero, so a Lua value of
		// 2.9 arrives as 2 and -2.9 as -2. Every int argument in this class is converted this way.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.MoveArmyReq(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSelfArmyInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// The ArrayList result is pushed as a single object with PushObject rather than through
		// PushArray. The same applies to GetOneArmyHeroInfo, GetUserInfoFromRoad and
		// GetSelfAttackableArmyInfo.
		System.Collections.ArrayList o = obj.GetSelfArmyInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSelfOneArmyInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// Slot 2 is truncated to int and passed to GetSelfOneArmyInfo, which returns one army
		// message or whatever the package yields for an unmatched value.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = obj.GetSelfOneArmyInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSelfOneArmyRevive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Takes self plus one int and pushes nothing. SetOtherOneArmyRevive below has the same
		// shape.
		obj.SetSelfOneArmyRevive(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOtherOneArmyRevive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetOtherOneArmyRevive(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMoveSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// The int result from GetMoveSpeed is pushed back as a Lua number.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetMoveSpeed(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// GetBoolean reads slot 2 as the bool flag that GetPlayerCount takes.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		int o = obj.GetPlayerCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeamFightNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// Three slots: the army message in slot 2 and an int in slot 3, in that order.
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo arg0 = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleOneArmyInfo));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetTeamFightNumber(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllTeamFightNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetAllTeamFightNumber(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalFightingPower(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.UniqueUserInfo arg0 = (com.norbelio.common.proto.client.UniqueUserInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.UniqueUserInfo));
		int o = obj.GetTotalFightingPower(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFightNumberAddition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// GetFightNumberAddition returns a double, which is pushed without truncation, unlike the
		// int-cast inputs.
		double o = obj.GetFightNumberAddition(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeamCurrentFightNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo arg0 = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleOneArmyInfo));
		int o = obj.GetTeamCurrentFightNumber(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeamNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// GetTeamCurrentFightNumber above and GetTeamNumber here each take only the army message
		// from slot 2 and return an int.
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo arg0 = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleOneArmyInfo));
		int o = obj.GetTeamNumber(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneArmyHeroInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo arg0 = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleOneArmyInfo));
		System.Collections.ArrayList o = obj.GetOneArmyHeroInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUserInfoFromRoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Both numeric arguments are truncated to int; slot 2 becomes the first parameter and slot
		// 3 the second.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Collections.ArrayList o = obj.GetUserInfoFromRoad(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuildBattleArmyState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo arg0 = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleOneArmyInfo));
		int o = obj.GetGuildBattleArmyState(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuildBattleArmyRevivalTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo arg0 = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleOneArmyInfo));
		// The revival time comes back as a long and is pushed with the long overload of Push.
		long o = obj.GetGuildBattleArmyRevivalTime(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuildBattleArmyGarrisonPointId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo arg0 = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleOneArmyInfo));
		int o = obj.GetGuildBattleArmyGarrisonPointId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSelfAttackableArmyInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// Takes no argument beyond self, like IsSelfHaveAttackableArmy below.
		System.Collections.ArrayList o = obj.GetSelfAttackableArmyInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSelfHaveAttackableArmy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		bool o = obj.IsSelfHaveAttackableArmy();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSelfHaveGarrisonInPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsSelfHaveGarrisonInPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlayerMove(IntPtr L)
	{
		// The On wrappers from here through OnRecall each take self plus one argument and push
		// nothing. The exceptions are OnPlayerUserSpeedUpItem, which takes two arguments, and
		// OnTestDead, which takes none.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleEventMove arg0 = (com.norbelio.common.proto.client.GuildBattleEventMove)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleEventMove));
		obj.OnPlayerMove(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlayerInpoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// The argument is a string in slot 2 rather than an event message.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnPlayerInpoint(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlayerUserSpeedUpItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// An int in slot 2 comes before the event message in slot 3, matching the order of
		// OnPlayerUserSpeedUpItem's parameters.
		com.norbelio.common.proto.client.GuildBattleEventUseSpeedUpItem arg1 = (com.norbelio.common.proto.client.GuildBattleEventUseSpeedUpItem)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattleEventUseSpeedUpItem));
		obj.OnPlayerUserSpeedUpItem(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnScoreChange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleCurrentScore arg0 = (com.norbelio.common.proto.client.GuildBattleCurrentScore)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleCurrentScore));
		obj.OnScoreChange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnScoreAdd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// The score value is truncated to int before OnScoreAdd receives it.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnScoreAdd(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnNewPlayerEnter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleEventNewPlayerEnter arg0 = (com.norbelio.common.proto.client.GuildBattleEventNewPlayerEnter)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleEventNewPlayerEnter));
		obj.OnNewPlayerEnter(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleEventFight arg0 = (com.norbelio.common.proto.client.GuildBattleEventFight)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleEventFight));
		obj.OnFight(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTestDead(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// Takes only self, so the Lua call passes no arguments.
		obj.OnTestDead();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnArrange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleEventArrange arg0 = (com.norbelio.common.proto.client.GuildBattleEventArrange)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleEventArrange));
		obj.OnArrange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRecall(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		com.norbelio.common.proto.client.GuildBattleEventRecallArmy arg0 = (com.norbelio.common.proto.client.GuildBattleEventRecallArmy)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleEventRecallArmy));
		obj.OnRecall(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGuildBattleArrange(IntPtr L)
	{
		// The first four Request wrappers take self, two values and a callback, for four slots in
		// all. RequestGuildBattleUseSpeedUpItem is the exception.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Slot 4 must hold a Lua function. GetLuaFunction wraps it as a LuaFunction for
		// RequestGuildBattleArrange, and this wrapper never calls it itself.
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		obj.RequestGuildBattleArrange(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGuildBattleSetBattleArmy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// Slots 2 and 3 are each read as a System.Collections.ArrayList and handed on as they are,
		// with the callback in slot 4.
		System.Collections.ArrayList arg0 = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.ArrayList));
		System.Collections.ArrayList arg1 = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		obj.RequestGuildBattleSetBattleArmy(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGuildBattleRecall(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		obj.RequestGuildBattleRecall(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetGuildBattleOneUserAllInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// This argument is cast to long rather than int, so values outside the int range arrive
		// intact, up to 2^53, where a double still holds every integer exactly.
		long arg1 = (long)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		obj.RequestGetGuildBattleOneUserAllInfo(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGuildBattleUseSpeedUpItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// Unlike the other Request wrappers, this one takes no callback, only self and one int.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RequestGuildBattleUseSpeedUpItem(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataFightPlayerPackage obj = (NDataFightPlayerPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataFightPlayerPackage");
		// Takes only self and pushes nothing. Whatever it clears lives inside the package
		// instance, since the wrapper holds no state of its own.
		obj.ClearData();
		return 0;
	}
}
