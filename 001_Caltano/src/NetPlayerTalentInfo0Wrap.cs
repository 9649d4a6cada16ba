/*
 * Exposes the protobuf message PlayerTalentInfo0 to Lua as a read-only library named
 * NetPlayerTalentInfo0. Register builds a method table and a field table and hands both to
 * LuaScriptMgr.RegisterLib. After that, a Lua read of a field runs the matching get_ callback, and
 * calls such as GetValue or Equals run the static methods below. Every callback reads its
 * arguments from the Lua stack, pushes its result and returns the number of values it pushed. Lua
 * gets no way to build or change a message: New only raises an error, and no field has a setter.
 */
using System;
using LuaInterface;

public class NetPlayerTalentInfo0Wrap
{    
    /// <summary>
    /// Type handed back to Lua by GetClassType.
    /// </summary>
    static Type classType = typeof(com.norbelio.common.proto.client.PlayerTalentInfo0);

	/// <summary>
	/// Must run on a Lua state before scripts use NetPlayerTalentInfo0. The strings in these tables
	/// are the names Lua code calls, so renaming an entry breaks the scripts that use it.
	/// </summary>
	public static void Register(IntPtr L)
	{
        // Methods callable on the library. New is listed, but it maps to a callback that only
        // raises an error.
        LuaMethod[] regs = new LuaMethod[]
        {
			new LuaMethod("GetValue", GetValue),			
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetPlayerTalentInfo0),
			new LuaMethod("GetClassType", GetClassType),
        };
        
        // Each field has a getter and a null setter, so Lua can read these values but no C#
        // handler exists here for assigning them. Each Has* entry reports whether the optional
        // value named after it is set. This lets Lua tell an unset field from one that holds its
        // default.
        LuaField[] fields = new LuaField[]
		{
			new LuaField("HasId", get_HasId, null),
			new LuaField("Id", get_Id, null),
			new LuaField("HasSysTalentId", get_HasSysTalentId, null),
			new LuaField("SysTalentId", get_SysTalentId, null),
			new LuaField("HasSeq", get_HasSeq, null),
			new LuaField("Seq", get_Seq, null),
			new LuaField("HasQuality", get_HasQuality, null),
			new LuaField("Quality", get_Quality, null),
			new LuaField("HasRank", get_HasRank, null),
			new LuaField("Rank", get_Rank, null),
			new LuaField("HasSubType", get_HasSubType, null),
			new LuaField("SubType", get_SubType, null),
			new LuaField("ValueList", get_ValueList, null),
			new LuaField("ValueCount", get_ValueCount, null),
		};

        // The last argument passes the generic lite-message base type, built from
        // PlayerTalentInfo0 and its Builder, as the base type for this library.
        LuaScriptMgr.RegisterLib(L, "NetPlayerTalentInfo0", typeof(com.norbelio.common.proto.client.PlayerTalentInfo0), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.PlayerTalentInfo0, com.norbelio.common.proto.client.PlayerTalentInfo0.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetPlayerTalentInfo0(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return, so the return below is only there to
		// satisfy the method signature.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.PlayerTalentInfo0 class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
	{
		// Returns one value, the Type object of the wrapped message.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasId(IntPtr L)
	{
        // Slot 1 is the object being indexed, and it is cast straight to the message type. A
        // non-null object of another type therefore throws InvalidCastException instead of taking
        // the error branch below.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		// A null here means slot 1 did not resolve to a C# object of this type. The error text
		// depends on what Lua actually passed.
		if (object.ReferenceEquals(arg0, null))
		{
			// A Lua table in slot 1 means the field was looked up on something that is not a
			// wrapped message, so the error reports an unknown member. Nil or any other value gets
			// the nil-index message instead.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name HasId");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
            }
		}
		
		// Reached only with a non-null message, because luaL_error above does not return. Pushes
		// one boolean and returns 1 as the result count.
		LuaScriptMgr.Push(L, arg0.HasId);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name Id");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
            }
		}
		
		// Follows the same guard-then-push steps as get_HasId. Id is read even when HasId is
		// false, so Lua receives whatever the message reports for an unset field.
		LuaScriptMgr.Push(L, arg0.Id);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSysTalentId(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name HasSysTalentId");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index HasSysTalentId on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.HasSysTalentId);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysTalentId(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name SysTalentId");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index SysTalentId on a nil value");
            }
		}
		
		// Like every getter here, this pushes the value without checking the matching Has flag.
		// Lua code that must tell an unset value from zero should read HasSysTalentId first.
		LuaScriptMgr.Push(L, arg0.SysTalentId);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSeq(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name HasSeq");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index HasSeq on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.HasSeq);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Seq(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name Seq");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index Seq on a nil value");
            }
		}
		
		// The Push overload is picked from the property's C# type at build time, so changing a
		// field's type changes which overload runs.
		LuaScriptMgr.Push(L, arg0.Seq);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasQuality(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name HasQuality");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index HasQuality on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.HasQuality);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Quality(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name Quality");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index Quality on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.Quality);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRank(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name HasRank");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index HasRank on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.HasRank);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Rank(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name Rank");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index Rank on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.Rank);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSubType(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name HasSubType");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index HasSubType on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.HasSubType);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SubType(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name SubType");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.SubType);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ValueList(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name ValueList");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index ValueList on a nil value");
            }
		}
		
		// Uses PushObject, not the Push overloads used for the scalar fields, so the list reaches
		// Lua as an object.
		LuaScriptMgr.PushObject(L, arg0.ValueList);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ValueCount(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)o;
		
		if (object.ReferenceEquals(arg0, null))
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{					
               LuaDLL.luaL_error(L, "unknown member name ValueCount");
			}
            else
            {                
                LuaDLL.luaL_error(L, "attempt to index ValueCount on a nil value");
            }
		}
		
		LuaScriptMgr.Push(L, arg0.ValueCount);		

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValue(IntPtr L)
	{	
        // Checks for two arguments: the message as receiver, as in obj:GetValue(i), and an index.
        LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.PlayerTalentInfo0 obj = (com.norbelio.common.proto.client.PlayerTalentInfo0)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.PlayerTalentInfo0");
		// If GetNumber yields a fractional value, the cast truncates it toward zero, so 2.7 from
		// Lua becomes index 2.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The result is a single-precision float, pushed to Lua as a number.
		System.Single o = obj.GetValue(arg0);
		LuaScriptMgr.Push(L, o);			
		return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
        // Takes only the receiver and pushes its C# hash code as a number.
        LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.PlayerTalentInfo0 obj = (com.norbelio.common.proto.client.PlayerTalentInfo0)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.PlayerTalentInfo0");
        System.Int32 o = obj.GetHashCode();
        LuaScriptMgr.Push(L, o);        
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Uses as instead of a cast, so nil or a value of another type in slot 1 yields null
        // rather than an exception.
        com.norbelio.common.proto.client.PlayerTalentInfo0 obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.PlayerTalentInfo0;
        object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        // With no message in slot 1, the result is true only when slot 2 is also null: Equals(nil,
        // nil) gives true and Equals(nil, msg) gives false. Otherwise the message's own Equals
        // decides.
        bool o = obj != null ? obj.Equals(arg0) : arg0 == null;        
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
