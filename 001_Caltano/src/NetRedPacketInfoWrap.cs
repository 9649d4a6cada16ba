/*
 * Exposes the RedPacketInfo protocol-buffer message to Lua as a library named NetRedPacketInfo,
 * which scripts can read but not build. Register must run against a Lua state before scripts can
 * use that name. It hands LuaScriptMgr.RegisterLib four methods and twenty fields, and each field
 * has a getter and a null setter. Each getter takes the same path: fetch the receiver from stack
 * slot 1, cast it to RedPacketInfo, report a Lua error if that yields null, then push one property
 * and report one result. The only shared state is the cached classType.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members and one static field; the empty public constructor creates nothing
/// that the Lua handlers use, and all work goes through Register.
/// </summary>
public class NetRedPacketInfoWrap
{
	public NetRedPacketInfoWrap() { }
	/// <summary>
	/// Static, so every Lua state registered through this class gets the same Type object when
	/// GetClassType pushes it.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.RedPacketInfo);
	/// <summary>
	/// Builds both tables and passes them, with the library name and the message type, to
	/// RegisterLib in one call. A new message field needs both a getter below and an entry in the
	/// fields table here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry maps the name a script calls to its handler. New is mapped to a handler that
		// always reports an error, so a script cannot construct this message.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod ("New", _CreateNetRedPacketInfo),
			new LuaMethod ("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua-visible name with a getter and a null setter, so assignment from
		// Lua has no handler. Each value sits next to its Has flag, so a script can check whether
		// the message carries that field before reading it.
		LuaField[] fields = new LuaField[] 
		{	
			new LuaField("HasId", get_HasId, null),
			new LuaField("Id", get_Id, null),
			new LuaField("HasSenderUserId", get_HasSenderUserId, null),
			new LuaField("SenderUserId", get_SenderUserId, null),
			new LuaField("HasSenderNickName", get_HasSenderNickName, null),
			new LuaField("SenderNickName", get_SenderNickName, null),
			new LuaField("HasType", get_HasType, null),
			new LuaField("Type", get_Type, null),
			new LuaField("HasTotalDiamond", get_HasTotalDiamond, null),
			new LuaField("TotalDiamond", get_TotalDiamond, null),
			new LuaField("HasTotalPacketCount", get_HasTotalPacketCount, null),
			new LuaField("TotalPacketCount", get_TotalPacketCount, null),
			new LuaField("HasUsedCount", get_HasUsedCount, null),
			new LuaField("UsedCount", get_UsedCount, null),
			new LuaField("HasSendTime", get_HasSendTime, null),
			new LuaField("SendTime", get_SendTime, null),
			new LuaField("HasGainLog", get_HasGainLog, null),
			new LuaField("GainLog", get_GainLog, null),
			new LuaField("HasItemId", get_HasItemId, null),
			new LuaField("ItemId", get_ItemId, null),
		};

		// Besides the message type, the GeneratedMessageLite type specialized on RedPacketInfo and
		// its Builder is passed as the final argument.
		LuaScriptMgr.RegisterLib(L, "NetRedPacketInfo", typeof(com.norbelio.common.proto.client.RedPacketInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.RedPacketInfo, com.norbelio.common.proto.client.RedPacketInfo.Builder>));
	}
	/// <summary>
	/// Bound to New. It only reports a Lua error and returns 0, meaning it pushes no results. The
	/// MonoPInvokeCallback attribute on this and every other handler marks it as a callback invoked
	/// from native code, which ahead-of-time compiled Mono builds need for functions handed to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetRedPacketInfo(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.RedPacketInfo class does not have a constructor function");
		return 0;
	}
	/// <summary>
	/// Pushes the cached Type and returns 1, the Lua C API count of results this handler left on
	/// the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	/// <summary>
	/// Getter for HasId. Every getter in the file repeats this body and differs only in the member
	/// name in the error text and the property pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasId(IntPtr L)
	{
		// Stack slot 1 is read as the receiver whose field is being fetched.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a direct cast. A null object passes through to the check below, but an object of
		// some other CLR type throws InvalidCastException here instead.
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		// A null receiver gets one of two messages, chosen by the Lua type in slot 1. A table
		// means the name was looked up on a plain Lua table that lacks it. Anything else is
		// reported as indexing nil.
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasId");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
			}
		}
		// The bool arrives in Lua as a boolean, and the 1 tells Lua one value was pushed.
		LuaScriptMgr.Push(L, o.HasId);
		return 1;
	}
	/// <summary>
	/// Getter for Id. It has the same receiver check as get_HasId, then pushes the value rather
	/// than the presence flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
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
		LuaScriptMgr.Push(L, o.Id);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSenderUserId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasSenderUserId");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasSenderUserId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasSenderUserId);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SenderUserId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name SenderUserId");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index SenderUserId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.SenderUserId);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSenderNickName(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasSenderNickName");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasSenderNickName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasSenderNickName);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SenderNickName(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name SenderNickName");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index SenderNickName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.SenderNickName);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasType");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasType on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasType);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name Type");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}
		}
		// o.Type reads the message's own Type property; it is unrelated to classType and
		// GetClassType.
		LuaScriptMgr.Push(L, o.Type);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTotalDiamond(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasTotalDiamond");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasTotalDiamond on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasTotalDiamond);
		return 1;
	}
	/// <summary>
	/// Getter for TotalDiamond. Reading it when HasTotalDiamond is false still pushes whatever the
	/// property returns, so scripts that care about presence check the flag first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalDiamond(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name TotalDiamond");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index TotalDiamond on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.TotalDiamond);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTotalPacketCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasTotalPacketCount");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasTotalPacketCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasTotalPacketCount);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalPacketCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name TotalPacketCount");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index TotalPacketCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.TotalPacketCount);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUsedCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasUsedCount");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasUsedCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasUsedCount);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UsedCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name UsedCount");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index UsedCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.UsedCount);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSendTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasSendTime");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasSendTime on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasSendTime);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SendTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name SendTime");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index SendTime on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.SendTime);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGainLog(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasGainLog");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasGainLog on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasGainLog);
		return 1;
	}
	/// <summary>
	/// Getter for GainLog. Unlike the other getters, it pushes its value through PushObject, the
	/// general object path, instead of a typed Push overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GainLog(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name GainLog");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index GainLog on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, o.GainLog);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasItemId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasItemId");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasItemId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasItemId);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RedPacketInfo o = (com.norbelio.common.proto.client.RedPacketInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name ItemId");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.ItemId);
		return 1;
	}
	/// <summary>
	/// Bound as GetHashCode in Lua. It checks for one argument, the receiver, and pushes the
	/// message's own hash code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf gets the full type name as well as the slot, and its result is cast
		// directly to the message type.
		com.norbelio.common.proto.client.RedPacketInfo objectInstance = (com.norbelio.common.proto.client.RedPacketInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.RedPacketInfo");
		int o = objectInstance.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Bound as Equals in Lua. It checks for two arguments and compares them using the message's
	/// Equals.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// This uses as, not a cast: a first argument that is not a RedPacketInfo becomes null
		// instead of throwing.
		com.norbelio.common.proto.client.RedPacketInfo objectInstance = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.RedPacketInfo;
		System.Object o1 = LuaScriptMgr.GetVarObject(L, 2);
		// If the first argument came back null, the result only says whether the second is null
		// too: both null gives true, and null against a packet gives false. Otherwise
		// RedPacketInfo.Equals decides, so a packet compared with itself gives true.
		var ret = objectInstance != null ? objectInstance.Equals(o1) : o1 == null;
		LuaScriptMgr.Push(L, ret);
		return 1;
	}
}
