using System;
using LuaInterface;

/// <summary>
/// Exposes the protocol-buffer message type SyncEventItem to Lua through LuaInterface. Each static
/// callback reads its arguments from the Lua stack at L, calls into the message and pushes the
/// result back. Register must run on a Lua state before any script can use the NetSyncEventItem
/// table. After that, Lua drives every call, and the class holds no state apart from the cached
/// Type.
/// </summary>
public class NetSyncEventItemWrap
{
	public NetSyncEventItemWrap() {}

	/// <summary>
	/// Cached Type of the wrapped message, handed to Lua unchanged by GetClassType.
	/// </summary>
	private static Type classType = typeof (com.norbelio.common.proto.client.SyncEventItem);

	/// <summary>
	/// Builds the method table and the property table, then registers both under the library name
	/// NetSyncEventItem for the Lua state L.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry maps a Lua-visible name to a static callback below. New is bound to a
		// callback that only raises an error, so Lua cannot construct a message through this
		// table.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetItems", GetItems),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetSyncEventItem),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field passes null as its setter, so these properties are read-only from Lua. Most
		// come in Has/value pairs that mirror the message's presence flags and field values, plus
		// the Items list and its count.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasCaption", get_HasCaption, null),
			new LuaField("Caption", get_Caption, null),
			new LuaField("HasTitle", get_HasTitle, null),
			new LuaField("Title", get_Title, null),
			new LuaField("HasContentHead", get_HasContentHead, null),
			new LuaField("ContentHead", get_ContentHead, null),
			new LuaField("HasContent", get_HasContent, null),
			new LuaField("Content", get_Content, null),
			new LuaField("HasSubType", get_HasSubType, null),
			new LuaField("SubType", get_SubType, null),
			new LuaField("HasStartTime", get_HasStartTime, null),
			new LuaField("StartTime", get_StartTime, null),
			new LuaField("HasEndTime", get_HasEndTime, null),
			new LuaField("EndTime", get_EndTime, null),
			new LuaField("HasCaptionResource", get_HasCaptionResource, null),
			new LuaField("CaptionResource", get_CaptionResource, null),
			new LuaField("HasBackgroundResource", get_HasBackgroundResource, null),
			new LuaField("BackgroundResource", get_BackgroundResource, null),
			new LuaField("ItemsList", get_ItemsList, null),
			new LuaField("ItemsCount", get_ItemsCount, null),
			new LuaField("HasSortedLine", get_HasSortedLine, null),
			new LuaField("SortedLine", get_SortedLine, null),
		};

		// RegisterLib receives both arrays together with the message type and its
		// GeneratedMessageLite base type. The string passed here is the name Lua scripts index.
		LuaScriptMgr.RegisterLib(L, "NetSyncEventItem", typeof(com.norbelio.common.proto.client.SyncEventItem), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.SyncEventItem,com.norbelio.common.proto.client.SyncEventItem.Builder>));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each callback so native Lua code can invoke it under Mono's
	/// ahead-of-time compilation. Every function placed in the tables above carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNetSyncEventItem(IntPtr L)
	{
		// luaL_error raises a Lua error with this message and unwinds back into Lua, so a script
		// calling NetSyncEventItem.New() fails at this point.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.SyncEventItem class does not have a constructor function");
		// This return only completes the C# signature; control does not normally get here after
		// luaL_error.
		return 0;
	}

	/// <summary>
	/// Gives Lua the cached Type so scripts can compare or inspect it without holding an instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// A callback's return value is the number of results it left on the Lua stack; 1 means the
		// single value just pushed.
		return 1;
	}

	/// <summary>
	/// Every property getter follows one pattern. Slot 1 holds the object the property was indexed
	/// on; if it is not a SyncEventItem, an error is raised, otherwise the property value is
	/// pushed. This one reports whether Caption is present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCaption(IntPtr L)
	{
		// Slot 1 is the indexed object; for example, item in item.HasCaption.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast keeps null as null, so the nil check below still sees a missing object.
		// A non-null object of another type throws InvalidCastException at this cast instead.
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		// luaL_error does not return, so when obj is null, the dereference after this block is
		// never reached.
		if (obj == null)
		{
			// The Lua type of slot 1 picks the message. A table means a plain Lua table was
			// indexed with a key it lacks, so the name is reported as an unknown member; any other
			// type, such as nil, gets the index-on-nil text.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasCaption");
			else
				LuaDLL.luaL_error(L, "attempt to index HasCaption on a nil value");
		}

		// The bool becomes a Lua boolean.
		LuaScriptMgr.Push(L, obj.HasCaption);
		return 1;
	}

	/// <summary>
	/// Scripts can check HasCaption first to tell an unset Caption from one holding its default
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Caption(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Caption");
			else
				LuaDLL.luaL_error(L, "attempt to index Caption on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Caption);
		return 1;
	}

	/// <summary>
	/// Presence flag for Title, with the same slot 1 handling as get_HasCaption.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTitle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasTitle");
			else
				LuaDLL.luaL_error(L, "attempt to index HasTitle on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasTitle);
		return 1;
	}

	/// <summary>
	/// Only the field name in the error text and the property read differ from get_Caption.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Title(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Title");
			else
				LuaDLL.luaL_error(L, "attempt to index Title on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Title);
		return 1;
	}

	/// <summary>
	/// Presence flag for ContentHead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasContentHead(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasContentHead");
			else
				LuaDLL.luaL_error(L, "attempt to index HasContentHead on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasContentHead);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContentHead(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ContentHead");
			else
				LuaDLL.luaL_error(L, "attempt to index ContentHead on a nil value");
		}

		LuaScriptMgr.Push(L, obj.ContentHead);
		return 1;
	}

	/// <summary>
	/// Presence flag for Content; pair it with get_Content the same way as HasCaption with Caption.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasContent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasContent");
			else
				LuaDLL.luaL_error(L, "attempt to index HasContent on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasContent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Content(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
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
	static int get_HasSubType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasSubType");
			else
				LuaDLL.luaL_error(L, "attempt to index HasSubType on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasSubType);
		return 1;
	}

	/// <summary>
	/// SubType is an enum in the message and needs a conversion before pushing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SubType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SubType");
			else
				LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
		}

		// The enum is cast to int so Lua receives a plain number. For example, a member whose
		// underlying value is 3 arrives as 3, so Lua comparisons must use those numbers.
		LuaScriptMgr.Push(L, (int)obj.SubType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStartTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasStartTime");
			else
				LuaDLL.luaL_error(L, "attempt to index HasStartTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasStartTime);
		return 1;
	}

	/// <summary>
	/// The Push overload is chosen by the static type of StartTime, so Lua gets the matching number
	/// representation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name StartTime");
			else
				LuaDLL.luaL_error(L, "attempt to index StartTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.StartTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEndTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasEndTime");
			else
				LuaDLL.luaL_error(L, "attempt to index HasEndTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasEndTime);
		return 1;
	}

	/// <summary>
	/// Same handling as get_StartTime, for the EndTime field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EndTime");
			else
				LuaDLL.luaL_error(L, "attempt to index EndTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.EndTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCaptionResource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasCaptionResource");
			else
				LuaDLL.luaL_error(L, "attempt to index HasCaptionResource on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasCaptionResource);
		return 1;
	}

	/// <summary>
	/// Resource fields follow the same Has/value pairing as the text fields above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CaptionResource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CaptionResource");
			else
				LuaDLL.luaL_error(L, "attempt to index CaptionResource on a nil value");
		}

		LuaScriptMgr.Push(L, obj.CaptionResource);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBackgroundResource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasBackgroundResource");
			else
				LuaDLL.luaL_error(L, "attempt to index HasBackgroundResource on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasBackgroundResource);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BackgroundResource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name BackgroundResource");
			else
				LuaDLL.luaL_error(L, "attempt to index BackgroundResource on a nil value");
		}

		LuaScriptMgr.Push(L, obj.BackgroundResource);
		return 1;
	}

	/// <summary>
	/// Returns the whole repeated Items collection rather than a single element.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemsList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ItemsList");
			else
				LuaDLL.luaL_error(L, "attempt to index ItemsList on a nil value");
		}

		// PushObject is used instead of Push because the list is not a primitive. Lua receives it
		// as a wrapped .NET object and reaches elements through that object's members.
		LuaScriptMgr.PushObject(L, obj.ItemsList);
		return 1;
	}

	/// <summary>
	/// Pairs with GetItems for index-based access from Lua without going through the list object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemsCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ItemsCount");
			else
				LuaDLL.luaL_error(L, "attempt to index ItemsCount on a nil value");
		}

		LuaScriptMgr.Push(L, obj.ItemsCount);
		return 1;
	}

	/// <summary>
	/// Presence flag for SortedLine.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSortedLine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasSortedLine");
			else
				LuaDLL.luaL_error(L, "attempt to index HasSortedLine on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasSortedLine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SortedLine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SortedLine");
			else
				LuaDLL.luaL_error(L, "attempt to index SortedLine on a nil value");
		}

		// SortedLine is pushed through the Push overload matching its declared type.
		LuaScriptMgr.Push(L, obj.SortedLine);
		return 1;
	}

	/// <summary>
	/// Called from Lua as item:GetItems(i), so slot 1 is the receiver and slot 2 the index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItems(IntPtr L)
	{
		// Two arguments: the receiver supplied by the colon call plus the index.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf resolves slot 1 as the message the method was called on.
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventItem");
		// The number from slot 2 is cast to int, which truncates toward zero: 2.9 becomes 2 and
		// -0.5 becomes 0. No shift from Lua's 1-based convention is applied; the value reaches
		// GetItems as given.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.SyncEventItem0 o = obj.GetItems(arg0);
		// The element of type SyncEventItem0 is pushed as a wrapped object, so Lua can read its
		// members in turn.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Delegates to the message's own GetHashCode and returns the int to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Only the receiver is expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.SyncEventItem obj = (com.norbelio.common.proto.client.SyncEventItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventItem");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Accepts any Lua value in either slot, so a message can be compared with nil or with
	/// unrelated objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as operator yields null both for nil and for a value of another type, so both cases
		// take the null branch below.
		var obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.SyncEventItem;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// When slot 1 is not a message, the result is just whether slot 2 is null. For example,
		// Equals(nil, nil) gives true and Equals(nil, item) gives false; otherwise the message's
		// own Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
