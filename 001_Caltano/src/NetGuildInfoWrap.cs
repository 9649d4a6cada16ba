/*
 * Exposes GuildInfo protobuf messages to Lua scripts as read-only objects. Register builds one
 * table of method callbacks and one of field getters, then passes both to LuaScriptMgr.RegisterLib
 * under the Lua name "NetGuildInfo". Every getter takes the GuildInfo from Lua stack slot 1. If
 * that slot gives no GuildInfo, it raises a Lua error naming the member; otherwise it pushes one
 * property value and returns 1. Fields come in pairs: a Has flag for whether the message carries
 * the field, then the field's value. Lua code cannot create instances, because New always raises
 * an error.
 */
using System;
using LuaInterface;

/// <summary>
/// Apart from the empty public constructor, every member is static, and classType is the only state
/// the class holds.
/// </summary>
public class NetGuildInfoWrap
{
	public NetGuildInfoWrap(){}
	
	/// <summary>
	/// Cached once per AppDomain so that GetClassType can push the same System.Type on every call
	/// without a new lookup.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.GuildInfo);

	public static void Register(System.IntPtr L)
	{
		// The string in each entry is the name Lua code sees. GetHashCode and Equals here are the
		// static Lua callbacks defined below, not the object overrides. "New" maps to a callback
		// that only raises an error.
		LuaMethod[] methods = new LuaMethod[]{new LuaMethod("GetHashCode", GetHashCode), new LuaMethod("Equals", Equals), new LuaMethod("New", _CreateNetGuildInfo), new LuaMethod("GetClassType", GetClassType)};
		// Each LuaField pairs a Lua name with a getter and null where a setter would go, so none
		// of these 30 entries (15 Has/value pairs) can be written from Lua. Exposing another
		// message field takes a new getter method plus an entry here; a getter left out of this
		// array cannot be reached from Lua.
		LuaField[] fields = new LuaField[]{new LuaField("HasId", get_HasId, null), new LuaField("Id", get_Id, null), new LuaField("HasName", get_HasName, null), new LuaField("Name", get_Name, null), new LuaField("HasIcon", get_HasIcon, null), new LuaField("Icon", get_Icon, null), new LuaField("HasIconKuang", get_HasIconKuang, null), new LuaField("IconKuang", get_IconKuang, null), new LuaField("HasNote", get_HasNote, null), new LuaField("Note", get_Note, null), new LuaField("HasGuildApplyType", get_HasGuildApplyType, null), new LuaField("GuildApplyType", get_GuildApplyType, null), new LuaField("HasRankLimit", get_HasRankLimit, null), new LuaField("RankLimit", get_RankLimit, null), new LuaField("HasCurrentMemNo", get_HasCurrentMemNo, null), new LuaField("CurrentMemNo", get_CurrentMemNo, null), new LuaField("HasCharRoomId", get_HasCharRoomId, null), new LuaField("CharRoomId", get_CharRoomId, null), new LuaField("HasGuildScore", get_HasGuildScore, null), new LuaField("GuildScore", get_GuildScore, null), new LuaField("HasGuildLv", get_HasGuildLv, null), new LuaField("GuildLv", get_GuildLv, null), new LuaField("HasGuildExp", get_HasGuildExp, null), new LuaField("GuildExp", get_GuildExp, null), new LuaField("HasGuildRanking", get_HasGuildRanking, null), new LuaField("GuildRanking", get_GuildRanking, null), new LuaField("HasBuildGuildTime", get_HasBuildGuildTime, null), new LuaField("BuildGuildTime", get_BuildGuildTime, null), new LuaField("HasGuildBattleScore", get_HasGuildBattleScore, null), new LuaField("GuildBattleScore", get_GuildBattleScore, null)};
		// The arguments are the Lua library name, the wrapped message type, both tables and, last,
		// GeneratedMessageLite closed over GuildInfo and its Builder, which is the message's
		// generic base class.
		LuaScriptMgr.RegisterLib(L, "NetGuildInfo", typeof(com.norbelio.common.proto.client.GuildInfo), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildInfo, com.norbelio.common.proto.client.GuildInfo.Builder>));
	}

	/// <summary>
	/// Native Lua calls this static method through a function pointer; on Mono AOT targets such
	/// callbacks need this attribute with the delegate type they match.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildInfo(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so a Lua call to
		// NetGuildInfo.New() fails with this message and the return below is never reached.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// The return value tells Lua how many results were pushed: here one, the Type object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Reports whether the message carries an Id. Read it before Id to tell a missing field from
	/// one that holds the default value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasId(IntPtr L)
	{
		// Slot 1 is the value being indexed, so a Lua expression like info.HasId puts info there.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast lets a null through to the check below. A non-null object of some other
		// type would throw InvalidCastException here and never reach the Lua error messages.
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			// The raw Lua type decides which error text the caller sees.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			// A table that did not resolve to a GuildInfo is reported as an unknown member. Any
			// other value, such as nil or a number, gets the nil-index message. Both messages name
			// the member, so a Lua traceback shows which field was read.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
			}
		}
		
		// Because luaL_error does not return, this line runs only when obj is non-null. The bool
		// arrives in Lua as a boolean.
		LuaScriptMgr.Push(L, obj.HasId);
		return 1;
	}

	/// <summary>
	/// With protobuf lite, Id returns the field's default when HasId is false, so a default value
	/// alone does not prove the field was sent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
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
		
		LuaScriptMgr.Push(L, obj.Id);
		return 1;
	}

	/// <summary>
	/// Same pattern as HasId, for Name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasName on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasName);
		return 1;
	}

	/// <summary>
	/// Pushes Name as LuaScriptMgr.Push converts its C# type; an unset Name gives the field's
	/// default.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.Name);
		return 1;
	}

	/// <summary>
	/// Presence flag for Icon; the null handling matches every other getter in this class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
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
	/// Value of Icon, read from the receiver in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Icon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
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
	/// Presence flag for IconKuang, kept separate from HasIcon; one can be set without the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconKuang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIconKuang");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIconKuang on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasIconKuang);
		return 1;
	}

	/// <summary>
	/// Value of IconKuang, pushed as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconKuang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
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
		
		LuaScriptMgr.Push(L, obj.IconKuang);
		return 1;
	}

	/// <summary>
	/// Presence flag for Note.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasNote(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasNote");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasNote on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasNote);
		return 1;
	}

	/// <summary>
	/// Value of Note; the default is pushed when HasNote is false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Note(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Note");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Note on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.Note);
		return 1;
	}

	/// <summary>
	/// Presence flag for GuildApplyType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildApplyType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildApplyType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildApplyType on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasGuildApplyType);
		return 1;
	}

	/// <summary>
	/// The only getter that converts before pushing: the enum is cast to int, so Lua code compares
	/// against numbers, not enum names.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildApplyType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildApplyType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildApplyType on a nil value");
			}
		}
		
		// For example, an enum member whose underlying value is 2 reaches Lua as the number 2.
		// Renumbering the enum changes what scripts see.
		LuaScriptMgr.Push(L, (int)obj.GuildApplyType);
		return 1;
	}

	/// <summary>
	/// Presence flag for RankLimit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRankLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasRankLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasRankLimit on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasRankLimit);
		return 1;
	}

	/// <summary>
	/// Value of RankLimit, pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RankLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RankLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RankLimit on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.RankLimit);
		return 1;
	}

	/// <summary>
	/// Presence flag for CurrentMemNo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCurrentMemNo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasCurrentMemNo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasCurrentMemNo on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasCurrentMemNo);
		return 1;
	}

	/// <summary>
	/// Value of CurrentMemNo, pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentMemNo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentMemNo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentMemNo on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.CurrentMemNo);
		return 1;
	}

	/// <summary>
	/// Presence flag for CharRoomId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCharRoomId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasCharRoomId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasCharRoomId on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasCharRoomId);
		return 1;
	}

	/// <summary>
	/// Value of CharRoomId, pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CharRoomId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CharRoomId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CharRoomId on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.CharRoomId);
		return 1;
	}

	/// <summary>
	/// Presence flag for GuildScore, separate from HasGuildBattleScore further down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildScore on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasGuildScore);
		return 1;
	}

	/// <summary>
	/// Value of GuildScore, pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildScore on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.GuildScore);
		return 1;
	}

	/// <summary>
	/// Presence flag for GuildLv.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildLv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildLv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildLv on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasGuildLv);
		return 1;
	}

	/// <summary>
	/// Value of GuildLv, pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildLv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildLv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildLv on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.GuildLv);
		return 1;
	}

	/// <summary>
	/// Presence flag for GuildExp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildExp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildExp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildExp on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasGuildExp);
		return 1;
	}

	/// <summary>
	/// Value of GuildExp, pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildExp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildExp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildExp on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.GuildExp);
		return 1;
	}

	/// <summary>
	/// Presence flag for GuildRanking.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildRanking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildRanking on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasGuildRanking);
		return 1;
	}

	/// <summary>
	/// Value of GuildRanking, pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildRanking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildRanking on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.GuildRanking);
		return 1;
	}

	/// <summary>
	/// Presence flag for BuildGuildTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBuildGuildTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasBuildGuildTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasBuildGuildTime on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasBuildGuildTime);
		return 1;
	}

	/// <summary>
	/// BuildGuildTime is pushed as stored, with no conversion to any date type, so Lua receives the
	/// raw field value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuildGuildTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BuildGuildTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BuildGuildTime on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.BuildGuildTime);
		return 1;
	}

	/// <summary>
	/// Presence flag for GuildBattleScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildBattleScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildBattleScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildBattleScore on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.HasGuildBattleScore);
		return 1;
	}

	/// <summary>
	/// Value of GuildBattleScore; like every getter here it pushes one result and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildBattleScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildBattleScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildBattleScore on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.GuildBattleScore);
		return 1;
	}

	/// <summary>
	/// Lua-side hash of a GuildInfo, registered as "GetHashCode" in the methods table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Exactly one argument, the receiver, is accepted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike the field getters, this resolves slot 1 through GetNetObjectSelf and passes the
		// full type name, rather than using GetLuaObject and a cast.
		com.norbelio.common.proto.client.GuildInfo obj = (com.norbelio.common.proto.client.GuildInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildInfo");
		// Calls the GuildInfo's own GetHashCode, so Lua gets whatever hash that message type
		// computes, as an integer.
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		// Two arguments: the receiver and the value to compare it with.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast gives null for any slot-1 value that is not a GuildInfo instead of throwing,
		// which feeds the null branch below.
		com.norbelio.common.proto.client.GuildInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildInfo;
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		// When slot 1 is a GuildInfo, its own Equals decides. Otherwise the result is true only if
		// slot 2 also resolved to null: for example, a non-GuildInfo first argument compared with
		// a GuildInfo gives false.
		bool o = obj != null ? obj.Equals(arg1) : arg1 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
