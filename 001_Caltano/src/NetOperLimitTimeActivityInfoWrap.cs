/*
 * Exposes an OperLimitTimeActivityInfo protocol-buffer message to Lua scripts as a read-only
 * library named NetOperLimitTimeActivityInfo. Register gives LuaScriptMgr four methods and thirty
 * property getters. Every getter comes with a null setter, so Lua can read the fifteen fields and
 * their Has flags but cannot assign them. Every getter follows one path: it fetches the C# object
 * at Lua stack slot 1, raises a Lua error if there is none, and otherwise pushes the property
 * value and reports one result. Lua cannot construct instances here, so messages must already be
 * built in C# before scripts see them.
 */
using System;
using LuaInterface;

/// <summary>
/// Binding class made only of static members, with no per-object state. Its callbacks are static so
/// they can be handed to native Lua as plain function pointers, and the MonoPInvokeCallback
/// attribute marks them for that use.
/// </summary>
public class NetOperLimitTimeActivityInfoWrap
{
    /// <summary>
    /// Cached Type of the wrapped message, shared by two members. Register tags the library with
    /// it, and GetClassType hands the same Type object back to Lua.
    /// </summary>
    static Type classType = typeof(com.norbelio.common.proto.client.OperLimitTimeActivityInfo);

    /// <summary>
    /// Builds a method table and a field table, then registers both in one call. The method names
    /// are the ones Lua code uses, and New is mapped to a function that only raises an error. Each
    /// LuaField takes a name, a getter and a setter, and every setter here is null. Write access
    /// for a field would need a new setter callback in place of that null.
    /// </summary>
    public static void Register(IntPtr L)
    {   
        ///Generic Functions
        LuaMethod[] methods =
        {
                new LuaMethod("GetHashCode", GetHashCode),
                new LuaMethod("Equals", Equals),
                new LuaMethod("New", _CreateNetOperLimitTimeActivityInfo),
                new LuaMethod("GetClassType", GetClassType),
        };

        ///Class Attributes Setter&Getter
        LuaField[] fields =
        {
                new LuaField("HasId", get_HasId, null),
                new LuaField("Id", get_Id, null),
                new LuaField("HasActorId", get_HasActorId, null),
                new LuaField("ActorId", get_ActorId, null),
                new LuaField("HasSingleLottoRmbPrice", get_HasSingleLottoRmbPrice, null),
                new LuaField("SingleLottoRmbPrice", get_SingleLottoRmbPrice, null),
                new LuaField("HasSingleLottoScore", get_HasSingleLottoScore, null),
                new LuaField("SingleLottoScore", get_SingleLottoScore, null),
                new LuaField("HasTenTimeLottoRmbPrice", get_HasTenTimeLottoRmbPrice, null),
                new LuaField("TenTimeLottoRmbPrice", get_TenTimeLottoRmbPrice, null),
                new LuaField("HasTenTimeLottoScore", get_HasTenTimeLottoScore, null),
                new LuaField("TenTimeLottoScore", get_TenTimeLottoScore, null),
                new LuaField("HasRankingListInfo", get_HasRankingListInfo, null),
                new LuaField("RankingListInfo", get_RankingListInfo, null),
                new LuaField("HasStepRewardInfo", get_HasStepRewardInfo, null),
                new LuaField("StepRewardInfo", get_StepRewardInfo, null),
                new LuaField("HasStartTime", get_HasStartTime, null),
                new LuaField("StartTime", get_StartTime, null),
                new LuaField("HasEndTime", get_HasEndTime, null),
                new LuaField("EndTime", get_EndTime, null),
                new LuaField("HasMyRanking", get_HasMyRanking, null),
                new LuaField("MyRanking", get_MyRanking, null),
                new LuaField("HasMyScore", get_HasMyScore, null),
                new LuaField("MyScore", get_MyScore, null),
                new LuaField("HasFreeLottoInfo", get_HasFreeLottoInfo, null),
                new LuaField("FreeLottoInfo", get_FreeLottoInfo, null),
                new LuaField("HasActorDesc", get_HasActorDesc, null),
                new LuaField("ActorDesc", get_ActorDesc, null),
                new LuaField("HasClientUseParam", get_HasClientUseParam, null),
                new LuaField("ClientUseParam", get_ClientUseParam, null),
        };

        // Publishes both tables under the global name NetOperLimitTimeActivityInfo for classType.
        // The final argument is the generic GeneratedMessageLite type built over the message and
        // its Builder. Changing the first string changes the name every Lua script must use.
        LuaScriptMgr.RegisterLib(L, "NetOperLimitTimeActivityInfo", classType, methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.OperLimitTimeActivityInfo, com.norbelio.common.proto.client.OperLimitTimeActivityInfo.Builder>));
    }

    /// <summary>
    /// Target of Lua's New. The message is not built from Lua, so this function only raises an
    /// error that names the type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetOperLimitTimeActivityInfo(IntPtr L)
    {
        // luaL_error raises a Lua error and, under the Lua C API, does not return to its caller.
        LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.OperLimitTimeActivityInfo class does not have a constructor function");
        // Zero tells Lua that no values were pushed.
        return 0;
    }

	/// <summary>
	/// Returns classType to Lua. Any arguments on the stack are ignored, because none are checked
	/// or read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
        // Pushes the cached Type object. The return value of 1 tells Lua how many results sit on
        // top of the stack.
        LuaScriptMgr.Push(L, classType);
        return 1;
	}

    /// <summary>
    /// Getter behind info.HasId in Lua. In Google.ProtocolBuffers generated messages, a Has flag
    /// tells whether an optional field was set. The value getter alone cannot tell this, because it
    /// returns the field's default when the field is absent. The other twenty-nine getters repeat
    /// this body; only the member read and the error text differ.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasId(IntPtr L)
    {
        // Lua passes the object being indexed in stack slot 1, and GetLuaObject turns that slot
        // into a C# object. The null check below covers the case where no object comes back.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // This is a direct cast, not an as. A null passes through to the check below, but a C#
        // object of another type throws InvalidCastException instead of reaching the Lua error
        // path.
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        // With no message object, the wording of the error depends on what Lua type actually sits
        // in slot 1.
        if (target == null)
        {
            // lua_type reads the type tag of slot 1 without converting the value or popping it.
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            // A plain Lua table in slot 1 carries no wrapped message, so the member name itself is
            // reported as unknown.
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasId");
            }
            else
            {
                  // Nil and every other non-table value, numbers and strings included, get the
                  // message Lua uses for indexing nil.
                  LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
            }
        }
        
            // This step relies on luaL_error not returning, so target is non-null here. The Push
            // overload is picked at compile time from the property's static type.
            LuaScriptMgr.Push(L, target.HasId);
            // One result: the field value now on top of the stack.
            return 1;
    }

	/// <summary>
	/// Value getter for Id. When HasId is false, the generated getter yields the field's default
	/// instead of failing. Lua code that must tell an unset Id from a real one should therefore
	/// read HasId first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Id(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name Id");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.Id);
            return 1;
    }

	/// <summary>
	/// Presence flag for ActorId. Reading it leaves the message unchanged, as with every getter in
	/// this class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasActorId(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasActorId");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasActorId on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasActorId);
            return 1;
    }

	/// <summary>
	/// Reads ActorId. The error text names ActorId, so a failing script shows which member it tried
	/// to read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ActorId(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name ActorId");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index ActorId on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.ActorId);
            return 1;
    }

	/// <summary>
	/// Presence flag for SingleLottoRmbPrice. Each of the four lotto price and score fields has
	/// such a flag, which lets Lua tell a missing value from a default one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasSingleLottoRmbPrice(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasSingleLottoRmbPrice");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasSingleLottoRmbPrice on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasSingleLottoRmbPrice);
            return 1;
    }

	/// <summary>
	/// Pushes SingleLottoRmbPrice through the Push overload that matches its C# type. If the
	/// field's type changes in the message, this line binds to a different overload when
	/// recompiled, provided one exists.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SingleLottoRmbPrice(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name SingleLottoRmbPrice");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index SingleLottoRmbPrice on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.SingleLottoRmbPrice);
            return 1;
    }

	/// <summary>
	/// Presence flag for SingleLottoScore, read with the same slot-1 lookup and errors as the other
	/// getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))] 
    static int get_HasSingleLottoScore(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasSingleLottoScore");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasSingleLottoScore on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasSingleLottoScore);
            return 1;
    }

	/// <summary>
	/// Score counterpart of SingleLottoRmbPrice. When HasSingleLottoScore is false, this returns
	/// the field's default.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SingleLottoScore(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name SingleLottoScore");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index SingleLottoScore on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.SingleLottoScore);
            return 1;
    }

	/// <summary>
	/// Presence flag for TenTimeLottoRmbPrice, the price field that parallels SingleLottoRmbPrice.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasTenTimeLottoRmbPrice(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasTenTimeLottoRmbPrice");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasTenTimeLottoRmbPrice on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasTenTimeLottoRmbPrice);
            return 1;
    }

	/// <summary>
	/// Reads TenTimeLottoRmbPrice. This class does no arithmetic with the single-draw price; each
	/// field is pushed exactly as the message holds it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TenTimeLottoRmbPrice(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name TenTimeLottoRmbPrice");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index TenTimeLottoRmbPrice on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.TenTimeLottoRmbPrice);
            return 1;
    }

	/// <summary>
	/// Presence flag for TenTimeLottoScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasTenTimeLottoScore(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasTenTimeLottoScore");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasTenTimeLottoScore on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasTenTimeLottoScore);
            return 1;
    }

	/// <summary>
	/// Reads TenTimeLottoScore, which falls back to its default when HasTenTimeLottoScore is false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TenTimeLottoScore(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name TenTimeLottoScore");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index TenTimeLottoScore on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.TenTimeLottoScore);
            return 1;
    }

	/// <summary>
	/// Presence flag for RankingListInfo, one of the three fields that are pushed as objects
	/// instead of through typed Push overloads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasRankingListInfo(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasRankingListInfo");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasRankingListInfo on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasRankingListInfo);
            return 1;
    }

	/// <summary>
	/// Unlike the scalar getters, this one uses PushObject, which hands the C# object held in the
	/// field to Lua. The error branches are the same as for the scalar getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RankingListInfo(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name RankingListInfo");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index RankingListInfo on a nil value");
            }
        }
        
            LuaScriptMgr.PushObject(L, target.RankingListInfo);
            return 1;
    }

	/// <summary>
	/// Presence flag for StepRewardInfo. Scripts can test it before reading the object-valued field
	/// below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasStepRewardInfo(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasStepRewardInfo");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasStepRewardInfo on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasStepRewardInfo);
            return 1;
    }

	/// <summary>
	/// Pushes StepRewardInfo with PushObject, as for RankingListInfo and FreeLottoInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_StepRewardInfo(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name StepRewardInfo");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index StepRewardInfo on a nil value");
            }
        }
        
            LuaScriptMgr.PushObject(L, target.StepRewardInfo);
            return 1;
    }

	/// <summary>
	/// Presence flag for StartTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasStartTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasStartTime");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasStartTime on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasStartTime);
            return 1;
    }

	/// <summary>
	/// StartTime is pushed as stored. No unit or time-zone conversion happens here, so Lua sees the
	/// raw field value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_StartTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name StartTime");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index StartTime on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.StartTime);
            return 1;
    }

	/// <summary>
	/// Presence flag for EndTime. Together with HasStartTime, it tells whether both ends of the
	/// time range were set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasEndTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasEndTime");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasEndTime on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasEndTime);
            return 1;
    }

	/// <summary>
	/// Raw EndTime value, converted no further. A Lua comparison with StartTime is only meaningful
	/// when both Has flags are true, since an unset field reads as its default.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_EndTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name EndTime");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index EndTime on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.EndTime);
            return 1;
    }

	/// <summary>
	/// Presence flag for MyRanking.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasMyRanking(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasMyRanking");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasMyRanking on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasMyRanking);
            return 1;
    }

	/// <summary>
	/// Reads MyRanking. If HasMyRanking is false, the value Lua receives is the field's default,
	/// not a real ranking.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MyRanking(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name MyRanking");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index MyRanking on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.MyRanking);
            return 1;
    }

	/// <summary>
	/// Presence flag for MyScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasMyScore(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasMyScore");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasMyScore on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasMyScore);
            return 1;
    }

	/// <summary>
	/// Reads MyScore through the Push overload that matches its static type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MyScore(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name MyScore");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index MyScore on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.MyScore);
            return 1;
    }

	/// <summary>
	/// Presence flag for FreeLottoInfo, the third object-valued field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasFreeLottoInfo(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasFreeLottoInfo");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasFreeLottoInfo on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasFreeLottoInfo);
            return 1;
    }

	/// <summary>
	/// Pushes FreeLottoInfo with PushObject. As with the other object fields, the value goes to Lua
	/// as it is held by the message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FreeLottoInfo(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name FreeLottoInfo");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index FreeLottoInfo on a nil value");
            }
        }
        
            LuaScriptMgr.PushObject(L, target.FreeLottoInfo);
            return 1;
    }

	/// <summary>
	/// Presence flag for ActorDesc.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasActorDesc(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasActorDesc");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasActorDesc on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasActorDesc);
            return 1;
    }

	/// <summary>
	/// Reads ActorDesc. With no setter registered, this class gives Lua no way to change the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ActorDesc(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name ActorDesc");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index ActorDesc on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.ActorDesc);
            return 1;
    }

	/// <summary>
	/// Presence flag for ClientUseParam.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasClientUseParam(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name HasClientUseParam");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index HasClientUseParam on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.HasClientUseParam);
            return 1;
    }

	/// <summary>
	/// Last of the fifteen field pairs, in the same order as the fields table in Register. A new
	/// field needs both a getter pair here and two matching LuaField entries there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ClientUseParam(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo target = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)o;
        
        if (target == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
        
            if (types == LuaTypes.LUA_TTABLE) 
            {
                  LuaDLL.luaL_error(L, "unknown member name ClientUseParam");
            }
            else
            {
                  LuaDLL.luaL_error(L, "attempt to index ClientUseParam on a nil value");
            }
        }
        
            LuaScriptMgr.Push(L, target.ClientUseParam);
            return 1;
    }

    /// <summary>
    /// Lets Lua call GetHashCode on a message. The argument count is checked against 1, the self
    /// argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // GetNetObjectSelf fetches slot 1 as the message and is given the full type name along
        // with the slot.
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo self = (com.norbelio.common.proto.client.OperLimitTimeActivityInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.OperLimitTimeActivityInfo");
        // The hash comes from the message's own GetHashCode, and the int is pushed as the single
        // result.
        int o = self.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Compares the message in slot 1 with any value in slot 2 and pushes a boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        // Two arguments are expected: self and the value to compare against.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // This uses as rather than a cast. Slot 1 holding nil, or an object of another type, gives
        // null instead of throwing.
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo self = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.OperLimitTimeActivityInfo;
        object obj = LuaScriptMgr.GetVarObject(L, 2);
        // With a null self, the result is true only when slot 2 is null as well. For example,
        // Equals(nil, nil) gives true and Equals(nil, info) gives false. Otherwise the message's
        // Equals decides.
        bool o = self != null ? self.Equals(obj) : obj == null;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
