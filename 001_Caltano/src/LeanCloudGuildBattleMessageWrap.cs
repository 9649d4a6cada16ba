/*
 * Exposes LeanCloudGuildBattleMessage to Lua scripts. Register hands LuaScriptMgr three methods
 * and nine member get/set pairs under the Lua name LeanCloudGuildBattleMessage. Each callback
 * takes the Lua state, reads its arguments from the Lua stack, and returns how many results it
 * pushed back. Every getter and setter follows one pattern: take the object at stack slot 1, raise
 * a Lua error if it is absent, then read or write a single member. Apart from the cached Type, the
 * wrapper holds no state of its own.
 */
using System;
using LuaInterface;

public class LeanCloudGuildBattleMessageWrap {
	/// <summary>
	/// Type object that GetClassType pushes to Lua, evaluated once when the class is first used.
	/// </summary>
	private static Type classType = typeof(LeanCloudGuildBattleMessage);

	public static void Register(IntPtr L) {
		// Functions callable on the Lua-side table; New builds instances, GetClone copies one, and
		// GetClassType returns the Type.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("GetClone", GetClone),
			new LuaMethod("New", _CreateLeanCloudGuildBattleMessage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua-visible member name with two callbacks: reading the name runs the
		// first delegate, and assigning to it runs the second.
		LuaField[] fields = new LuaField[] {
			new LuaField("MsgId", get_MsgId, set_MsgId),
			new LuaField("MsgType", get_MsgType, set_MsgType),
			new LuaField("Content", get_Content, set_Content),
			new LuaField("SenderZoneId", get_SenderZoneId, set_SenderZoneId),
			new LuaField("SenderUserId", get_SenderUserId, set_SenderUserId),
			new LuaField("SenderGuildId", get_SenderGuildId, set_SenderGuildId),
			new LuaField("SenderUserName", get_SenderUserName, set_SenderUserName),
			new LuaField("ConversationId", get_ConversationId, set_ConversationId),
			new LuaField("IsSystemMsg", get_IsSystemMsg, set_IsSystemMsg),
		};

		// Binds both arrays to the Lua name, with object passed as the base type.
		LuaScriptMgr.RegisterLib(L, "LeanCloudGuildBattleMessage", typeof(LeanCloudGuildBattleMessage), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLeanCloudGuildBattleMessage(IntPtr L) {
		// The stack top equals the number of arguments passed to New.
		int count = LuaDLL.lua_gettop(L);

		// Only the zero-argument form exists, so New() pushes a fresh instance while New(x) or
		// New(a, b) falls to the error branch.
		if (count == 0)
		{
			LeanCloudGuildBattleMessage obj = new LeanCloudGuildBattleMessage();
			LuaScriptMgr.PushObject(L, obj);
			// One result, the new object, is left on the stack.
			return 1;
		}
		else 
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: LeanCloudGuildBattleMessage.New");
			// luaL_error raises a Lua error instead of returning normally, so this zero only
			// satisfies the C# compiler.
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MsgId(IntPtr L) {
		// Slot 1 holds the value being indexed, the self of the field access.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		// A null result means slot 1 did not resolve to a wrapped object, and the Lua type picks
		// which error text the script sees.
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A plain Lua table means the script indexed a table that lacks this member; any other
			// type is reported as a nil access.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MsgId");
			else 
				LuaDLL.luaL_error(L, "attempt to index MsgId on a nil value");
		}

		// Reached only with a non-null obj, because both error calls above raise a Lua error and
		// leave the function.
		LuaScriptMgr.Push(L, obj.MsgId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MsgType(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MsgType");
			else 
				LuaDLL.luaL_error(L, "attempt to index MsgType on a nil value");
		}

		// MsgType is an int on the C# side, matching the int cast in set_MsgType.
		LuaScriptMgr.Push(L, obj.MsgType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Content(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Content");
			else 
				LuaDLL.luaL_error(L, "attempt to index Content on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Content);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SenderZoneId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SenderZoneId");
			else 
				LuaDLL.luaL_error(L, "attempt to index SenderZoneId on a nil value");
		}

		// SenderZoneId goes back to Lua as a number, and set_SenderZoneId truncates it to int on
		// the way in.
		LuaScriptMgr.Push(L, obj.SenderZoneId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SenderUserId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SenderUserId");
			else 
				LuaDLL.luaL_error(L, "attempt to index SenderUserId on a nil value");
		}

		// SenderUserId is a long, and a Lua number holds integers exactly only up to 2^53.
		LuaScriptMgr.Push(L, obj.SenderUserId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SenderGuildId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SenderGuildId");
			else 
				LuaDLL.luaL_error(L, "attempt to index SenderGuildId on a nil value");
		}

		LuaScriptMgr.Push(L, obj.SenderGuildId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SenderUserName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SenderUserName");
			else 
				LuaDLL.luaL_error(L, "attempt to index SenderUserName on a nil value");
		}

		// A string member, so a null value in C# is pushed as whatever Push produces for a null
		// string.
		LuaScriptMgr.Push(L, obj.SenderUserName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ConversationId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ConversationId");
			else 
				LuaDLL.luaL_error(L, "attempt to index ConversationId on a nil value");
		}

		LuaScriptMgr.Push(L, obj.ConversationId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSystemMsg(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsSystemMsg");
			else 
				LuaDLL.luaL_error(L, "attempt to index IsSystemMsg on a nil value");
		}

		// Pushed as a Lua boolean, the counterpart of GetBoolean in set_IsSystemMsg.
		LuaScriptMgr.Push(L, obj.IsSystemMsg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MsgId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MsgId");
			else 
				LuaDLL.luaL_error(L, "attempt to index MsgId on a nil value");
		}

		// In an assignment such as msg.MsgId = v, the stack holds object, key and value, so slot 3
		// is the new value; slot 2, the key, is not read.
		obj.MsgId = LuaScriptMgr.GetString(L, 3);
		// Zero results, because an assignment returns nothing to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MsgType(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MsgType");
			else 
				LuaDLL.luaL_error(L, "attempt to index MsgType on a nil value");
		}

		// GetNumber yields a double, and the cast truncates toward zero, so 2.7 stores 2 and -2.7
		// stores -2.
		obj.MsgType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Content(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Content");
			else 
				LuaDLL.luaL_error(L, "attempt to index Content on a nil value");
		}

		// Content is read as a string from slot 3, in the same way as the other string setters.
		obj.Content = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SenderZoneId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SenderZoneId");
			else 
				LuaDLL.luaL_error(L, "attempt to index SenderZoneId on a nil value");
		}

		// The same truncating int conversion as MsgType, so a zone id passed as 5.0 stores 5.
		obj.SenderZoneId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SenderUserId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SenderUserId");
			else 
				LuaDLL.luaL_error(L, "attempt to index SenderUserId on a nil value");
		}

		// The value is cast to long rather than int, so ids beyond the int range survive if they
		// are whole numbers below 2^53.
		obj.SenderUserId = (long)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SenderGuildId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SenderGuildId");
			else 
				LuaDLL.luaL_error(L, "attempt to index SenderGuildId on a nil value");
		}

		// Unlike SenderUserId, the guild id is cast to int.
		obj.SenderGuildId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SenderUserName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SenderUserName");
			else 
				LuaDLL.luaL_error(L, "attempt to index SenderUserName on a nil value");
		}

		// The name is stored as given; this wrapper applies no trimming or length limit.
		obj.SenderUserName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ConversationId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ConversationId");
			else 
				LuaDLL.luaL_error(L, "attempt to index ConversationId on a nil value");
		}

		// ConversationId is kept as a string even though it is an identifier.
		obj.ConversationId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsSystemMsg(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsSystemMsg");
			else 
				LuaDLL.luaL_error(L, "attempt to index IsSystemMsg on a nil value");
		}

		// GetBoolean converts slot 3 into the C# bool stored on the message.
		obj.IsSystemMsg = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClone(IntPtr L) {
		// Exactly one argument, the message itself, is expected, so scripts call it as
		// msg:GetClone().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike the field callbacks, the self object is fetched with the type name, which feeds
		// the library's own check on slot 1.
		LeanCloudGuildBattleMessage obj = (LeanCloudGuildBattleMessage)LuaScriptMgr.GetNetObjectSelf(L, 1, "LeanCloudGuildBattleMessage");
		LeanCloudGuildBattleMessage o = obj.GetClone();
		// The copy made by GetClone is pushed as a separate Lua value, and the original at slot 1
		// is left unchanged here.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
