using System;
using LuaInterface;

/// <summary>
/// Exposes NDataGuildWarPackage to Lua. Register installs the static callbacks below as the Lua
/// library "NDataGuildWarPackage". Each callback reads its arguments from the Lua stack L, works on
/// the C# object, and pushes any result back onto the same stack.
/// </summary>
public class NDataGuildWarPackageWrap
{
	/// <summary>
	/// The public parameterless constructor holds no state. Every member that Lua reaches is
	/// static, so registration never needs an instance of this wrapper.
	/// </summary>
	public NDataGuildWarPackageWrap()
	{
	}

	/// <summary>
	/// Cached Type pushed to Lua by GetClassType. It is the wrapped NDataGuildWarPackage type, not
	/// this wrapper class.
	/// </summary>
	private static Type classType = typeof(NDataGuildWarPackage);


	/// <summary>
	/// Builds the method and field tables and hands both to LuaScriptMgr.RegisterLib in a single
	/// call. Lua scripts can reach only the members that this call registers, so a new property or
	/// method on NDataGuildWarPackage stays invisible to Lua until an entry is added here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Fourteen entries: twelve instance methods, "New" mapped to the constructor callback, and
		// GetClassType. The string is the name Lua scripts use and the delegate is the static
		// callback below. Renaming one side without the other breaks existing Lua calls.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetMyOneTeamPower", GetMyOneTeamPower),
			new LuaMethod("GetMyCurrentPower", GetMyCurrentPower),
			new LuaMethod("GetFirstHeroInfo", GetFirstHeroInfo),
			new LuaMethod("GetDefenceOneTeamPower", GetDefenceOneTeamPower),
			new LuaMethod("GetDefenceCurrentPower", GetDefenceCurrentPower),
			new LuaMethod("GetFirstDefenceHeroInfo", GetFirstDefenceHeroInfo),
			new LuaMethod("GetNickNamebyDefence", GetNickNamebyDefence),
			new LuaMethod("RequestGuildWarSignUp", RequestGuildWarSignUp),
			new LuaMethod("RequestGuildWarBattleSignUp", RequestGuildWarBattleSignUp),
			new LuaMethod("GuildWarViewNewsRequest", GuildWarViewNewsRequest),
			new LuaMethod("GuildBattleEnterGameRequest", GuildBattleEnterGameRequest),
			new LuaMethod("GetGuildBattleFightRequest", GetGuildBattleFightRequest),
			new LuaMethod("New", _CreateNDataGuildWarPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Seventeen properties, each registered with a getter and a setter callback. The string is
		// the Lua key and must match what scripts write, including the spellings
		// "EmemyGuildReport" and "IsEmemyGuildReport" as they stand.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("GuildWarBattlePage", get_GuildWarBattlePage, set_GuildWarBattlePage),
			new LuaField("MyGuildReport", get_MyGuildReport, set_MyGuildReport),
			new LuaField("EmemyGuildReport", get_EmemyGuildReport, set_EmemyGuildReport),
			new LuaField("IsEmemyGuildReport", get_IsEmemyGuildReport, set_IsEmemyGuildReport),
			new LuaField("SelfPersonReport", get_SelfPersonReport, set_SelfPersonReport),
			new LuaField("MvpPersonReport", get_MvpPersonReport, set_MvpPersonReport),
			new LuaField("IsMvpPersonReport", get_IsMvpPersonReport, set_IsMvpPersonReport),
			new LuaField("GuildBattleFightData", get_GuildBattleFightData, set_GuildBattleFightData),
			new LuaField("IsMyWin", get_IsMyWin, set_IsMyWin),
			new LuaField("EnemyInfo", get_EnemyInfo, set_EnemyInfo),
			new LuaField("MyArmyInfo", get_MyArmyInfo, set_MyArmyInfo),
			new LuaField("MapId", get_MapId, set_MapId),
			new LuaField("MyCurrentPowerPercent", get_MyCurrentPowerPercent, set_MyCurrentPowerPercent),
			new LuaField("DefencePowerPercent", get_DefencePowerPercent, set_DefencePowerPercent),
			new LuaField("IsPlayAnimFinish", get_IsPlayAnimFinish, set_IsPlayAnimFinish),
			new LuaField("IsReport", get_IsReport, set_IsReport),
			new LuaField("GuildWarMsgType", get_GuildWarMsgType, set_GuildWarMsgType),
		};

		// Registers under the name "NDataGuildWarPackage". The method callbacks pass the same
		// string to GetNetObjectSelf, so a rename has to change both places together. NDataPackage
		// is passed as the final type argument next to the wrapped type.
		LuaScriptMgr.RegisterLib(L, "NDataGuildWarPackage", typeof(NDataGuildWarPackage), methods, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
	/// ahead-of-time compiled builds need for reverse P/Invoke. Every callback in this class keeps
	/// the attribute and stays static for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataGuildWarPackage(IntPtr L)
	{
		// lua_gettop returns how many values are on the stack, which equals the number of
		// arguments passed to New. For example, NDataGuildWarPackage.New() gives 0 and builds an
		// object, while New(5) gives 1 and takes the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			var obj = new NDataGuildWarPackage();
			// PushObject places the new instance on the Lua stack, and returning 1 tells Lua that
			// the call produced one result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error carrying this message. In the standard Lua C API it
			// does not return to the caller.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataGuildWarPackage.New");
		}

		// Reached only if luaL_error were to return; 0 means no values were pushed.
		return 0;
	}

	/// <summary>
	/// Pushes the cached System.Type of NDataGuildWarPackage as a single result. It does not read
	/// any arguments on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    /// <summary>
    /// Getter pattern shared by every get_ callback. Stack position 1 holds the value being
    /// indexed. If it does not resolve to a package object, the error message depends on its raw
    /// Lua type before any property is read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GuildWarBattlePage(IntPtr L)
    {
        // GetLuaObject reads position 1. The cast turns null into a null gotObj, but a non-null
        // object of another C# type throws InvalidCastException here rather than reaching the Lua
        // error branch.
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            // lua_type reports the raw Lua type of position 1, which selects one of the two
            // messages below.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            // A plain Lua table means the key is not a member of it. For example,
            // t.GuildWarBattlePage on an ordinary table t gives "unknown member name", and the
            // same access on nil gives "attempt to index ... on a nil value".
            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name GuildWarBattlePage");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index GuildWarBattlePage on a nil value");
            }
        }

        // Reached with a non-null gotObj, because luaL_error raises instead of returning. The
        // GuildBattlePage proto object is a reference type, so it goes through PushObject.
        LuaScriptMgr.PushObject(L, gotObj.GuildWarBattlePage);
        return 1;
    }

    /// <summary>
    /// Same guard as get_GuildWarBattlePage. The value is the GuildBattleReport that
    /// set_MyGuildReport stores.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MyGuildReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name MyGuildReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index MyGuildReport on a nil value");
            }
        }

        // PushObject hands the report object to Lua, and return 1 reports one result.
        LuaScriptMgr.PushObject(L, gotObj.MyGuildReport);
        return 1;
    }

    /// <summary>
    /// Same guard, bound to the Lua key "EmemyGuildReport" with that exact spelling. The value has
    /// the GuildBattleReport type used by its setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_EmemyGuildReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name EmemyGuildReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index EmemyGuildReport on a nil value");
            }
        }

        // The report is a reference type, so it is pushed as an object.
        LuaScriptMgr.PushObject(L, gotObj.EmemyGuildReport);
        return 1;
    }

    /// <summary>
    /// Same guard, but the property is a bool. The Push overload therefore turns it into a Lua
    /// boolean instead of userdata.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsEmemyGuildReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsEmemyGuildReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsEmemyGuildReport on a nil value");
            }
        }

        // A C# true or false arrives in Lua as true or false, not as a number.
        LuaScriptMgr.Push(L, gotObj.IsEmemyGuildReport);
        return 1;
    }

    /// <summary>
    /// Same guard. Returns the GuildBattlePersonalReport that set_SelfPersonReport stores.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SelfPersonReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name SelfPersonReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index SelfPersonReport on a nil value");
            }
        }

        // Pushed as an object because the report is a reference type.
        LuaScriptMgr.PushObject(L, gotObj.SelfPersonReport);
        return 1;
    }

    /// <summary>
    /// Same guard. MvpPersonReport uses the same GuildBattlePersonalReport type as
    /// SelfPersonReport.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MvpPersonReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name MvpPersonReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index MvpPersonReport on a nil value");
            }
        }

        // One object result for Lua.
        LuaScriptMgr.PushObject(L, gotObj.MvpPersonReport);
        return 1;
    }

    /// <summary>
    /// Same guard. The bool property is pushed as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsMvpPersonReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsMvpPersonReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsMvpPersonReport on a nil value");
            }
        }

        // Push overload for bool, one result.
        LuaScriptMgr.Push(L, gotObj.IsMvpPersonReport);
        return 1;
    }

    /// <summary>
    /// Same guard. The value is the GuildBattleEventFight stored by set_GuildBattleFightData.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GuildBattleFightData(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name GuildBattleFightData");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index GuildBattleFightData on a nil value");
            }
        }

        // Reference type, so PushObject is used.
        LuaScriptMgr.PushObject(L, gotObj.GuildBattleFightData);
        return 1;
    }

    /// <summary>
    /// Same guard. The bool property becomes a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsMyWin(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsMyWin");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsMyWin on a nil value");
            }
        }

        // One boolean result.
        LuaScriptMgr.Push(L, gotObj.IsMyWin);
        return 1;
    }

    /// <summary>
    /// Same guard. The value is the GuildBattleOneGarrisonInfo stored by set_EnemyInfo.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_EnemyInfo(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name EnemyInfo");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index EnemyInfo on a nil value");
            }
        }

        // Pushed as an object.
        LuaScriptMgr.PushObject(L, gotObj.EnemyInfo);
        return 1;
    }

    /// <summary>
    /// Same guard. The value is the GuildBattleOneArmyInfo stored by set_MyArmyInfo.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MyArmyInfo(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name MyArmyInfo");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index MyArmyInfo on a nil value");
            }
        }

        // Pushed as an object.
        LuaScriptMgr.PushObject(L, gotObj.MyArmyInfo);
        return 1;
    }

    /// <summary>
    /// Same guard. MapId is an int and arrives in Lua as a number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MapId(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name MapId");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index MapId on a nil value");
            }
        }

        // The int overload of Push is used, so a stored 12 reads back in Lua as 12.
        LuaScriptMgr.Push(L, gotObj.MapId);
        return 1;
    }

    /// <summary>
    /// Same guard. The float property is pushed as a Lua number, which widens it to double.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MyCurrentPowerPercent(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name MyCurrentPowerPercent");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index MyCurrentPowerPercent on a nil value");
            }
        }

        // Widening can expose float rounding, so a stored 0.1f reads back as about
        // 0.100000001490116 rather than 0.1.
        LuaScriptMgr.Push(L, gotObj.MyCurrentPowerPercent);
        return 1;
    }

    /// <summary>
    /// Same guard and float widening as MyCurrentPowerPercent.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_DefencePowerPercent(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name DefencePowerPercent");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index DefencePowerPercent on a nil value");
            }
        }

        // Float pushed as a Lua number.
        LuaScriptMgr.Push(L, gotObj.DefencePowerPercent);
        return 1;
    }

    /// <summary>
    /// Same guard. The bool property is pushed as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsPlayAnimFinish(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsPlayAnimFinish");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsPlayAnimFinish on a nil value");
            }
        }

        // One boolean result.
        LuaScriptMgr.Push(L, gotObj.IsPlayAnimFinish);
        return 1;
    }

    /// <summary>
    /// Same guard. The bool property is pushed as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsReport on a nil value");
            }
        }

        // One boolean result.
        LuaScriptMgr.Push(L, gotObj.IsReport);
        return 1;
    }

    /// <summary>
    /// Same guard. GuildWarMsgType is an int and arrives in Lua as a number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GuildWarMsgType(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name GuildWarMsgType");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index GuildWarMsgType on a nil value");
            }
        }

        // Int overload of Push, one result.
        LuaScriptMgr.Push(L, gotObj.GuildWarMsgType);
        return 1;
    }

    /// <summary>
    /// Setter pattern shared by every set_ callback. Position 1 holds the object, position 3 holds
    /// the value being assigned, and position 2 is not read. The null guard matches the getters,
    /// and returning 0 means nothing is pushed back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_GuildWarBattlePage(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name GuildWarBattlePage");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index GuildWarBattlePage on a nil value");
            }
        }

        // GetNetObject reads position 3 as a GuildBattlePage, and the cast stores it on the
        // object.
        gotObj.GuildWarBattlePage = (com.norbelio.common.proto.client.GuildBattlePage)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattlePage));
        return 0;
    }

    /// <summary>
    /// Same guard as set_GuildWarBattlePage. The new value comes from position 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MyGuildReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name MyGuildReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index MyGuildReport on a nil value");
            }
        }

        // Position 3 is read as a GuildBattleReport.
        gotObj.MyGuildReport = (com.norbelio.common.proto.client.GuildBattleReport)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattleReport));
        return 0;
    }

    /// <summary>
    /// Same guard. It writes the property exposed to Lua as "EmemyGuildReport".
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_EmemyGuildReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name EmemyGuildReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index EmemyGuildReport on a nil value");
            }
        }

        // Uses the same GuildBattleReport type as MyGuildReport.
        gotObj.EmemyGuildReport = (com.norbelio.common.proto.client.GuildBattleReport)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattleReport));
        return 0;
    }

    /// <summary>
    /// Same guard. The value is read as a bool rather than an object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_IsEmemyGuildReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsEmemyGuildReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsEmemyGuildReport on a nil value");
            }
        }

        // GetBoolean reads position 3 and assigns the result directly.
        gotObj.IsEmemyGuildReport = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Same guard. The new value comes from position 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_SelfPersonReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name SelfPersonReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index SelfPersonReport on a nil value");
            }
        }

        // Position 3 is read as a GuildBattlePersonalReport.
        gotObj.SelfPersonReport = (com.norbelio.common.proto.client.GuildBattlePersonalReport)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattlePersonalReport));
        return 0;
    }

    /// <summary>
    /// Same guard. It shares the GuildBattlePersonalReport type with SelfPersonReport.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MvpPersonReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name MvpPersonReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index MvpPersonReport on a nil value");
            }
        }

        // Position 3 is read as a GuildBattlePersonalReport.
        gotObj.MvpPersonReport = (com.norbelio.common.proto.client.GuildBattlePersonalReport)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattlePersonalReport));
        return 0;
    }

    /// <summary>
    /// Same guard. Bool setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_IsMvpPersonReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsMvpPersonReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsMvpPersonReport on a nil value");
            }
        }

        // GetBoolean reads position 3.
        gotObj.IsMvpPersonReport = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Same guard. The new value comes from position 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_GuildBattleFightData(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name GuildBattleFightData");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index GuildBattleFightData on a nil value");
            }
        }

        // Position 3 is read as a GuildBattleEventFight.
        gotObj.GuildBattleFightData = (com.norbelio.common.proto.client.GuildBattleEventFight)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattleEventFight));
        return 0;
    }

    /// <summary>
    /// Same guard. Bool setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_IsMyWin(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsMyWin");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsMyWin on a nil value");
            }
        }

        // GetBoolean reads position 3.
        gotObj.IsMyWin = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Same guard. The new value comes from position 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_EnemyInfo(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name EnemyInfo");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index EnemyInfo on a nil value");
            }
        }

        // Position 3 is read as a GuildBattleOneGarrisonInfo.
        gotObj.EnemyInfo = (com.norbelio.common.proto.client.GuildBattleOneGarrisonInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattleOneGarrisonInfo));
        return 0;
    }

    /// <summary>
    /// Same guard. The new value comes from position 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MyArmyInfo(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name MyArmyInfo");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index MyArmyInfo on a nil value");
            }
        }

        // Position 3 is read as a GuildBattleOneArmyInfo.
        gotObj.MyArmyInfo = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattleOneArmyInfo));
        return 0;
    }

    /// <summary>
    /// Same guard. Numeric setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MapId(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name MapId");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index MapId on a nil value");
            }
        }

        // GetNumber returns a double and the int cast truncates toward zero. For example, 12.7
        // stores 12 and -3.5 stores -3.
        gotObj.MapId = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Same guard. Numeric setter for a float property.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MyCurrentPowerPercent(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name MyCurrentPowerPercent");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index MyCurrentPowerPercent on a nil value");
            }
        }

        // The double from Lua is narrowed to float. A value such as 0.75 survives exactly, while
        // 0.1 is rounded to the nearest float.
        gotObj.MyCurrentPowerPercent = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Same guard and float narrowing as MyCurrentPowerPercent.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_DefencePowerPercent(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name DefencePowerPercent");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index DefencePowerPercent on a nil value");
            }
        }

        // The double is narrowed to float on assignment.
        gotObj.DefencePowerPercent = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Same guard. Bool setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_IsPlayAnimFinish(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsPlayAnimFinish");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsPlayAnimFinish on a nil value");
            }
        }

        // GetBoolean reads position 3.
        gotObj.IsPlayAnimFinish = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Same guard. Bool setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_IsReport(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsReport");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsReport on a nil value");
            }
        }

        // GetBoolean reads position 3.
        gotObj.IsReport = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Same guard. Numeric setter for an int property.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_GuildWarMsgType(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildWarPackage gotObj = (NDataGuildWarPackage)obj;

        if (gotObj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name GuildWarMsgType");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index GuildWarMsgType on a nil value");
            }
        }

        // Truncated toward zero like MapId, so 2.9 stores 2.
        gotObj.GuildWarMsgType = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

	/// <summary>
	/// Method pattern. CheckArgsCount counts the receiver, so a colon call pkg:GetMyOneTeamPower()
	/// passes exactly 1 value, while pkg:GetMyOneTeamPower(x) passes 2 and fails the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMyOneTeamPower(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf fetches the receiver at position 1 under the registered name
		// "NDataGuildWarPackage".
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		int o = obj.GetMyOneTeamPower();
		// The int result is pushed as a Lua number, and return 1 tells Lua there is one result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same one-argument receiver pattern. Returns an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMyCurrentPower(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		int o = obj.GetMyCurrentPower();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same receiver pattern. The result is a GuildBattleOneArmyHeroInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFirstHeroInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = obj.GetFirstHeroInfo();
		// A reference type, so PushObject is used instead of Push.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same receiver pattern. Returns an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefenceOneTeamPower(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		int o = obj.GetDefenceOneTeamPower();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same receiver pattern. Returns an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefenceCurrentPower(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		int o = obj.GetDefenceCurrentPower();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same receiver pattern. Returns a GuildBattleOneArmyHeroInfo, pushed as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFirstDefenceHeroInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = obj.GetFirstDefenceHeroInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same receiver pattern. The string result is pushed with the string overload of Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNickNamebyDefence(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		string o = obj.GetNickNamebyDefence();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes exactly 2 values: the receiver and a Lua function at position 2. The LuaFunction is
	/// passed to the C# method as is, and the wrapper pushes nothing, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGuildWarSignUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.RequestGuildWarSignUp(arg0);
		return 0;
	}

	/// <summary>
	/// Takes exactly 3 values: the receiver, a number at position 2 and a function at position 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGuildWarBattleSignUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		// The number is truncated to int, so pkg:RequestGuildWarBattleSignUp(2, cb) passes arg0 =
		// 2 and 2.6 would also pass 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
		obj.RequestGuildWarBattleSignUp(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes exactly 2 values: the receiver and a Lua function at position 2. Nothing is pushed
	/// back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GuildWarViewNewsRequest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.GuildWarViewNewsRequest(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-value layout: receiver and function. Nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GuildBattleEnterGameRequest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.GuildBattleEnterGameRequest(arg0);
		return 0;
	}

	/// <summary>
	/// Takes exactly 7 values: the receiver, five numbers at positions 2 to 6, and a function at
	/// position 7. For example, pkg:GetGuildBattleFightRequest(1, 4, 900001, 2, 0, cb) gives arg0 =
	/// 1, arg1 = 4, arg2 = 900001, arg3 = 2, arg4 = 0 and arg5 = cb.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuildBattleFightRequest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		NDataGuildWarPackage obj = (NDataGuildWarPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildWarPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Position 4 is read as a long, but through a double. Integers above 2^53
		// (9007199254740992) are therefore not all distinct by the time the cast runs.
		long arg2 = (long)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		LuaFunction arg5 = LuaScriptMgr.GetLuaFunction(L, 7);
		// The argument order here must match the C# method's parameter order. The call pushes
		// nothing, so the callback returns 0.
		obj.GetGuildBattleFightRequest(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}
}
