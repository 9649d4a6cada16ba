/*
 * Binds a protobuf MailAttachment message into Lua as the read-only library NetMailAttachment. The
 * flow matches the item binding: Register builds the tables, each getter reads the message from
 * stack slot 1 and pushes one value, and New always errors. Beyond the Currency fields, it exposes
 * the repeated item collection in three ways: the whole list, its count, and indexed access
 * through GetMailAttachmentItem. The indexed call returns objects of the type bound as
 * NetMailAttachmentItem.
 */
using System;
using LuaInterface;

public class NetMailAttachmentWrap
{
	public static void Register(IntPtr L)
	{
		// GetMailAttachmentItem is the only entry here that takes an argument besides self.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetMailAttachmentItem", GetMailAttachmentItem),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetMailAttachment),
			new LuaMethod("GetClassType", GetClassType),
		};

		// All four fields are read-only. HasCurrency tells an unset optional Currency apart from
		// one holding its default value.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasCurrency", get_HasCurrency, null),
			new LuaField("Currency", get_Currency, null),
			new LuaField("MailAttachmentItemList", get_MailAttachmentItemList, null),
			new LuaField("MailAttachmentItemCount", get_MailAttachmentItemCount, null),
		};

		LuaScriptMgr.RegisterLib(L, "NetMailAttachment", typeof(com.norbelio.common.proto.client.MailAttachment), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.MailAttachment, com.norbelio.common.proto.client.MailAttachment.Builder>));
	}

	static Type classType = typeof(com.norbelio.common.proto.client.MailAttachment);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetMailAttachment(IntPtr L)
	{
		// Raises a Lua error, so Lua scripts have no way to construct this message through the
		// library.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.MailAttachment class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCurrency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MailAttachment obj = (com.norbelio.common.proto.client.MailAttachment)o;

		// As in the other getters, a table in slot 1 is reported as an unknown member and any
		// other value as indexing nil. The error raises, so the push below runs only for a
		// non-null obj.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasCurrency");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasCurrency on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasCurrency);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Currency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MailAttachment obj = (com.norbelio.common.proto.client.MailAttachment)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Currency");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Currency on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Currency);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MailAttachmentItemList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MailAttachment obj = (com.norbelio.common.proto.client.MailAttachment)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MailAttachmentItemList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MailAttachmentItemList on a nil value");
			}
		}

		// The list is pushed with PushObject, while the scalar getters use Push.
		// MailAttachmentItemCount gives the size without handing the list to Lua.
		LuaScriptMgr.PushObject(L, obj.MailAttachmentItemList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MailAttachmentItemCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MailAttachment obj = (com.norbelio.common.proto.client.MailAttachment)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MailAttachmentItemCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MailAttachmentItemCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MailAttachmentItemCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMailAttachmentItem(IntPtr L)
	{
		// Exactly two arguments are required: the message in slot 1 and the index in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.MailAttachment obj = (com.norbelio.common.proto.client.MailAttachment)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.MailAttachment");
		// GetNumber yields a Lua number and the int cast truncates toward zero, so 1.9 becomes 1.
		// The index is forwarded with no shift from Lua's 1-based convention, so the first item is
		// index 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.MailAttachmentItem o = obj.GetMailAttachmentItem(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is resolved by its full type name before the message's own GetHashCode is called.
		com.norbelio.common.proto.client.MailAttachment obj = (com.norbelio.common.proto.client.MailAttachment)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.MailAttachment");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.MailAttachment obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.MailAttachment;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// If slot 1 is not a MailAttachment, the result depends only on whether slot 2 is null.
		// Otherwise the message's own Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
