/*
 * Exposes the protobuf message PlayerTeamResponse to Lua as a read-only library named
 * NetPlayerTeamResponse, in the same way as the talent wrapper above. Register passes a method
 * table and a getter-only field table to LuaScriptMgr.RegisterLib. Each get_ callback then reads
 * the message from Lua stack slot 1 and pushes one value. Lua can call only GetHashCode, Equals,
 * GetClassType and a New that always raises an error; nothing here changes a message.
 */
using System;
using LuaInterface;

public class NetPlayerTeamResponseWrap
{    
    /// <summary>
    /// Type returned to Lua by GetClassType.
    /// </summary>
    static Type classType = typeof(com.norbelio.common.proto.client.PlayerTeamResponse);

	public static void Register(IntPtr L)
	{
        // No indexed accessor is registered here. Lua reaches list contents only through the
        // values that the PlayerCardIds and PositionInfos getters push.
        LuaMethod[] regs = new LuaMethod[]
        {
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetPlayerTeamResponse),
			new LuaMethod("GetClassType", GetClassType),
        };
        
        // These fields are getter-only. Each Has* entry pairs with the field after it and reports
        // whether that optional value is present.
        LuaField[] fields = new LuaField[]
		{
			new LuaField("HasPlayerCardIds", get_HasPlayerCardIds, null),
			new LuaField("PlayerCardIds", get_PlayerCardIds, null),
			new LuaField("HasTeamId", get_HasTeamId, null),
			new LuaField("TeamId", get_TeamId, null),
			new LuaField("HasPositionInfos", get_HasPositionInfos, null),
			new LuaField("PositionInfos", get_PositionInfos, null),
		};

        // Registers under the name NetPlayerTeamResponse, with the generic lite-message base type
        // built from this message and its Builder as the base.
        LuaScriptMgr.RegisterLib(L, "NetPlayerTeamResponse", typeof(com.norbelio.common.proto.client.PlayerTeamResponse), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.PlayerTeamResponse, com.norbelio.common.proto.client.PlayerTeamResponse.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetPlayerTeamResponse(IntPtr L)
	{
		// Raises a Lua error, so Lua code cannot create this message; the return 0 is not reached.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.PlayerTeamResponse class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPlayerCardIds(IntPtr L)
	{
        // The cast has no type test, so a wrapped object of another type throws
        // InvalidCastException instead of reaching the null branch.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTeamResponse arg0 = (com.norbelio.common.proto.client.PlayerTeamResponse)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			// A table in slot 1 gets an unknown-member error. Nil or any other non-object value
			// gets the nil-index error.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name HasPlayerCardIds");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index HasPlayerCardIds on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.HasPlayerCardIds);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerCardIds(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTeamResponse arg0 = (com.norbelio.common.proto.client.PlayerTeamResponse)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name PlayerCardIds");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index PlayerCardIds on a nil value");
            }
		}
		
		// Uses Push, the same call as the scalar getters, not the PushObject call that
		// get_ValueList uses for its list.
		LuaScriptMgr.Push(L, arg0.PlayerCardIds);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTeamId(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTeamResponse arg0 = (com.norbelio.common.proto.client.PlayerTeamResponse)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name HasTeamId");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index HasTeamId on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.HasTeamId);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TeamId(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTeamResponse arg0 = (com.norbelio.common.proto.client.PlayerTeamResponse)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name TeamId");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index TeamId on a nil value");
            }
		}
		
		// Pushed even when HasTeamId is false, so read HasTeamId first to tell an unset id from a
		// real one.
		LuaScriptMgr.Push(L, arg0.TeamId);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPositionInfos(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTeamResponse arg0 = (com.norbelio.common.proto.client.PlayerTeamResponse)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name HasPositionInfos");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index HasPositionInfos on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.HasPositionInfos);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PositionInfos(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTeamResponse arg0 = (com.norbelio.common.proto.client.PlayerTeamResponse)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name PositionInfos");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index PositionInfos on a nil value");
            }
		}
		
		// luaL_error in the branch above does not return, so arg0 is non-null by the time this
		// push runs.
		LuaScriptMgr.Push(L, arg0.PositionInfos);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
        // Takes only the receiver and pushes its hash code.
        LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.PlayerTeamResponse obj = (com.norbelio.common.proto.client.PlayerTeamResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.PlayerTeamResponse");
        System.Int32 o = obj.GetHashCode();
        LuaScriptMgr.Push(L, o);        
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
        LuaScriptMgr.CheckArgsCount(L, 2);
        // as yields null for nil or for a slot 1 value that is not this message, instead of
        // throwing.
        com.norbelio.common.proto.client.PlayerTeamResponse obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.PlayerTeamResponse;
        object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        // With no message in slot 1, the result is true only if slot 2 is null too: Equals(nil,
        // nil) is true and Equals(nil, 5) is false.
        bool o = obj != null ? obj.Equals(arg0) : arg0 == null;        
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
