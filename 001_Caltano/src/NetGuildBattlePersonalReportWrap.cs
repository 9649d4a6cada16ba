/*
 * Exposes a protocol-buffer report message to Lua scripts as a read-only type. Register builds one
 * table of method bindings and one of field bindings, then hands both to LuaScriptMgr.RegisterLib
 * under the Lua name NetGuildBattlePersonalReport. Every field getter reads the message from Lua
 * stack slot 1 and raises a Lua error when that slot yields null. Otherwise it pushes one property
 * value and returns 1, the count of results left on the stack. Register must run against a Lua
 * state before script code can reach any callback; the callbacks share only the static classType
 * field.
 */
using System;
using LuaInterface;

public class NetGuildBattlePersonalReportWrap
{
	/// <summary>
	/// Builds the method and field binding arrays and registers them with the given Lua state; call
	/// it once per state before scripts touch NetGuildBattlePersonalReport.
	/// </summary>
	public static void Register(IntPtr L)
	{
        // Four callable members: GetHashCode, Equals, New and GetClassType. New maps to a function
        // that always raises an error, so script code cannot construct the message through this
        // binding and can only receive instances created on the C# side.
        LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattlePersonalReport),
			new LuaMethod("GetClassType", GetClassType),
		};

        // Eleven pairs of Has flag and value. The setter slot is null in all 22 entries, so the
        // binding offers read access only. Keeping each Has entry beside its value lets scripts
        // tell an unset field from one that holds its default.
        LuaField[] fields = new LuaField[]{
			new LuaField("HasUserId", get_HasUserId, null),
			new LuaField("UserId", get_UserId, null),
			new LuaField("HasUserLevel", get_HasUserLevel, null),
			new LuaField("UserLevel", get_UserLevel, null),
			new LuaField("HasUserName", get_HasUserName, null),
			new LuaField("UserName", get_UserName, null),
			new LuaField("HasRanking", get_HasRanking, null),
			new LuaField("Ranking", get_Ranking, null),
			new LuaField("HasScore", get_HasScore, null),
			new LuaField("Score", get_Score, null),
			new LuaField("HasIcon", get_HasIcon, null),
			new LuaField("Icon", get_Icon, null),
			new LuaField("HasIconBorder", get_HasIconBorder, null),
			new LuaField("IconBorder", get_IconBorder, null),
			new LuaField("HasKillCount", get_HasKillCount, null),
			new LuaField("KillCount", get_KillCount, null),
			new LuaField("HasFightNum", get_HasFightNum, null),
			new LuaField("FightNum", get_FightNum, null),
			new LuaField("HasOccupiedPoint", get_HasOccupiedPoint, null),
			new LuaField("OccupiedPoint", get_OccupiedPoint, null),
			new LuaField("HasDeadCount", get_HasDeadCount, null),
			new LuaField("DeadCount", get_DeadCount, null),
		};

        // The second argument is the name scripts use; the last argument passes the generated lite
        // message base type, closed over the report and its Builder, alongside the concrete report
        // type.
        LuaScriptMgr.RegisterLib(L, "NetGuildBattlePersonalReport", typeof(com.norbelio.common.proto.client.GuildBattlePersonalReport), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattlePersonalReport, com.norbelio.common.proto.client.GuildBattlePersonalReport.Builder>));
	}

	/// <summary>
	/// Cached Type object that GetClassType pushes, so no reflection lookup happens per call.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.GuildBattlePersonalReport);

	/// <summary>
	/// The attribute lets native Lua code call this static method through a LuaCSFunction pointer
	/// on ahead-of-time compiled platforms. That is why every callback here is static and takes
	/// only the state pointer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattlePersonalReport(IntPtr L)
	{
		// In standard Lua, luaL_error raises the error by unwinding and does not return to this
		// method.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattlePersonalReport class does not have a constructor function");
		// Present because C# requires every path of a non-void method to return a value; zero
		// would mean no results.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself, not an instance, so a script can pass it wherever C#
		// expects a type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Template for all 22 getters below: fetch slot 1, cast, raise an error on null, push one
	/// property, return 1. Only the member name in the messages and the property read differ.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserId(IntPtr L)
    {
        // Slot 1 holds the value the script indexed; for a nil value or an unmapped table the
        // lookup yields null.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // A direct cast, not "as": a non-null object of another type throws InvalidCastException
        // here instead of reaching the Lua error branch below.
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            // The Lua type chooses the message. A table in slot 1 is reported as an unknown member
            // name, and anything else, such as nil, as indexing a nil value.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasUserId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
            }
        }
        // A null obj never reaches this line, because luaL_error unwinds out of the callback
        // first.
        LuaScriptMgr.Push(L, obj.HasUserId);
		// One result, the bool flag, is left on the stack.
		return 1;
	}

	/// <summary>
	/// Pushes UserId. For an unset field a protocol-buffer lite message returns the field default,
	/// so scripts should check HasUserId first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserId(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name UserId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.UserId);
		return 1;
	}

	/// <summary>
	/// Flag getter for UserLevel; same lookup and error branches as get_HasUserId, with messages
	/// naming HasUserLevel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserLevel(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasUserLevel");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasUserLevel on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.HasUserLevel);
		return 1;
	}

	/// <summary>
	/// Pushes UserLevel after the shared null check; the value is meaningful only when HasUserLevel
	/// is true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserLevel(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name UserLevel");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index UserLevel on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.UserLevel);
		return 1;
	}

	/// <summary>
	/// Flag getter for UserName. The error text names HasUserName so a failing script line can be
	/// traced to this member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasUserName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasUserName on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.HasUserName);
		return 1;
	}

	/// <summary>
	/// Pushes UserName as whatever LuaScriptMgr.Push does for that property's type; if unset, the
	/// message supplies its default.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name UserName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index UserName on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.UserName);
		return 1;
	}

	/// <summary>
	/// Flag getter for Ranking; the table-versus-nil split below is identical to every other
	/// getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRanking(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasRanking");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasRanking on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.HasRanking);
		return 1;
	}

	/// <summary>
	/// Pushes Ranking after the shared slot 1 lookup and null check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ranking(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Ranking");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Ranking on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.Ranking);
		return 1;
	}

	/// <summary>
	/// Flag getter for Score; like every getter it leaves exactly one value and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasScore(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasScore");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasScore on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.HasScore);
		return 1;
	}

	/// <summary>
	/// Pushes Score; pair it with HasScore to tell a zero score from an absent one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Score(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Score");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Score on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.Score);
		return 1;
	}

	/// <summary>
	/// Flag getter for Icon with the shared error handling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIcon(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasIcon");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasIcon on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.HasIcon);
		return 1;
	}

	/// <summary>
	/// Pushes Icon; an unset field reads as its default, so check HasIcon first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Icon(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Icon");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Icon on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.Icon);
		return 1;
	}

	/// <summary>
	/// Flag getter for IconBorder; the message strings below must stay in step with the registered
	/// field name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconBorder(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasIconBorder");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasIconBorder on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.HasIconBorder);
		return 1;
	}

	/// <summary>
	/// Pushes IconBorder after the shared null check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconBorder(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IconBorder");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IconBorder on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.IconBorder);
		return 1;
	}

	/// <summary>
	/// Flag getter for KillCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasKillCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasKillCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasKillCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.HasKillCount);
		return 1;
	}

	/// <summary>
	/// Pushes KillCount; an unset count and an explicit zero look the same here, so HasKillCount
	/// tells them apart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KillCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name KillCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index KillCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.KillCount);
		return 1;
	}

	/// <summary>
	/// Flag getter for FightNum with the shared lookup, cast and error branches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasFightNum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasFightNum");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasFightNum on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.HasFightNum);
		return 1;
	}

	/// <summary>
	/// Pushes FightNum after the shared checks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightNum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name FightNum");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index FightNum on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.FightNum);
		return 1;
	}

	/// <summary>
	/// Flag getter for OccupiedPoint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasOccupiedPoint(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasOccupiedPoint");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasOccupiedPoint on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.HasOccupiedPoint);
		return 1;
	}

	/// <summary>
	/// Pushes OccupiedPoint; read HasOccupiedPoint to know whether it was set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OccupiedPoint(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name OccupiedPoint");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index OccupiedPoint on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.OccupiedPoint);
		return 1;
	}

	/// <summary>
	/// Flag getter for DeadCount, the last of the eleven pairs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDeadCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasDeadCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasDeadCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.HasDeadCount);
		return 1;
	}

	/// <summary>
	/// Pushes DeadCount after the shared checks; this and get_HasDeadCount close the field list
	/// registered in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DeadCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name DeadCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index DeadCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.DeadCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
    	// Requires exactly one argument, the receiver, so calls made with colon syntax pass the
    	// count check.
    	LuaScriptMgr.CheckArgsCount(L, 1);
    	// Unlike the field getters, the receiver comes from GetNetObjectSelf, which is given the
    	// full type name, then a direct cast.
    	com.norbelio.common.proto.client.GuildBattlePersonalReport obj = (com.norbelio.common.proto.client.GuildBattlePersonalReport)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattlePersonalReport");    	
    			
    	// Delegates to the message's own GetHashCode, so the value follows that type's override
    	// rather than object identity.
    	int o = obj.GetHashCode();

		LuaScriptMgr.Push(L, o);
		return 1;
	}
    
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        // Requires exactly two arguments: the receiver and the value to compare against.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Uses "as", so a first argument that is not a report becomes null instead of throwing.
        com.norbelio.common.proto.client.GuildBattlePersonalReport obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattlePersonalReport;        
        object obj2 = LuaScriptMgr.GetVarObject(L, 2);
		// Traced cases: Equals(report, other) calls report.Equals(other); Equals(nil, nil) yields
		// true; Equals(nil, report) yields false. A non-report first argument compared with nil
		// also yields true, because the "as" cast turned it into null.
		bool o = obj != null ? obj.Equals(obj2) : obj2 == null;
		// Pushes the bool; one result is returned.
		LuaScriptMgr.Push(L, o);
		return 1;
    }
}
