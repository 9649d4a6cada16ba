/*
 * Exposes a protobuf MailAttachmentItem message to Lua as the read-only library
 * NetMailAttachmentItem. Register builds the method and field tables and hands them to
 * LuaScriptMgr.RegisterLib. After that, Lua reads each property through a get_ callback, which
 * takes the message from stack slot 1 and pushes one value back. No setters are registered and New
 * raises an error, so Lua can only inspect messages that C# code has already pushed. Register must
 * run on a Lua state before any script there uses the NetMailAttachmentItem name.
 */
using System;
using LuaInterface;

public class NetMailAttachmentItemWrap
{
	public static void Register(IntPtr L)
	{
		// Callable entries. GetHashCode and Equals forward to the message's own .NET
		// implementations, and New and GetClassType are handled by the static callbacks below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetMailAttachmentItem),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a null setter, so no handler is registered for assigning
		// these names from Lua. The Lua-visible name here must match the name written into that
		// getter's error strings; renaming one without the other gives misleading messages.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasItemType", get_HasItemType, null),
			new LuaField("ItemType", get_ItemType, null),
			new LuaField("HasItemId", get_HasItemId, null),
			new LuaField("ItemId", get_ItemId, null),
			new LuaField("HasItemCount", get_HasItemCount, null),
			new LuaField("ItemCount", get_ItemCount, null),
		};

		// The final argument passes the message's generated GeneratedMessageLite base type
		// alongside the concrete message type.
		LuaScriptMgr.RegisterLib(L, "NetMailAttachmentItem", typeof(com.norbelio.common.proto.client.MailAttachmentItem), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.MailAttachmentItem, com.norbelio.common.proto.client.MailAttachmentItem.Builder>));
	}

	/// <summary>
	/// Initialized once when the class is first used, and returned unchanged by every GetClassType
	/// call.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.MailAttachmentItem);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetMailAttachmentItem(IntPtr L)
	{
		// Every Lua call to New stops here with a Lua error. luaL_error does not return normally,
		// so the return 0 after it only satisfies the C# signature.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.MailAttachmentItem class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasItemType(IntPtr L)
	{
		// Slot 1 is the value the Lua index expression was applied to. The cast is a hard cast, so
		// a .NET object of another type throws InvalidCastException instead of reaching the null
		// branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MailAttachmentItem obj = (com.norbelio.common.proto.client.MailAttachmentItem)o;

		// The null case is split by Lua type so the message names the mistake. A table in slot 1
		// is reported as lacking this member, and anything else is reported as indexing nil.
		// Because luaL_error raises, obj is never dereferenced while null.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasItemType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasItemType on a nil value");
			}
		}

		// HasItemType is false for an unset optional field, which lets scripts tell absence apart
		// from an ItemType holding its default.
		LuaScriptMgr.Push(L, obj.HasItemType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MailAttachmentItem obj = (com.norbelio.common.proto.client.MailAttachmentItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ItemType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasItemId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MailAttachmentItem obj = (com.norbelio.common.proto.client.MailAttachmentItem)o;

		if (obj == null)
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

		LuaScriptMgr.Push(L, obj.HasItemId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MailAttachmentItem obj = (com.norbelio.common.proto.client.MailAttachmentItem)o;

		if (obj == null)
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

		// ItemId has no presence check of its own; read HasItemId first when an unset id must be
		// told apart from a default one.
		LuaScriptMgr.Push(L, obj.ItemId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasItemCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MailAttachmentItem obj = (com.norbelio.common.proto.client.MailAttachmentItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasItemCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasItemCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasItemCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MailAttachmentItem obj = (com.norbelio.common.proto.client.MailAttachmentItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ItemCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// CheckArgsCount requires exactly one argument, the self object. GetNetObjectSelf then
		// resolves slot 1 against the given full type name.
		com.norbelio.common.proto.client.MailAttachmentItem obj = (com.norbelio.common.proto.client.MailAttachmentItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.MailAttachmentItem");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for nil or for a value of another type instead of throwing.
		com.norbelio.common.proto.client.MailAttachmentItem obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.MailAttachmentItem;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// When slot 1 is not this message, the result is true only if slot 2 is null. For example,
		// Equals(nil, nil) gives true, while Equals(nil, msg) gives false.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
