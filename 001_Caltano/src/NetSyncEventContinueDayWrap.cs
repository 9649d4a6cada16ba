/*
 * Exposes a message object to Lua scripts as a library named "NetSyncEventContinueDay", with
 * read-only properties and a few methods. Register builds a method table and a field table and
 * passes both to LuaScriptMgr.RegisterLib. Each property getter follows the same path: read the
 * receiver at stack slot 1, cast it to the message type, raise a Lua error if it is null, then
 * push one value and return 1. Lua code can read instances that C# passes in, but cannot create
 * them, because "New" only raises an error.
 */
using LuaInterface;

public class NetSyncEventContinueDayWrap
{
	public NetSyncEventContinueDayWrap() {}

	/// <summary>
	/// Cached once per class load so GetClassType can push the same Type object on every call
	/// without evaluating typeof again.
	/// </summary>
	static System.Type classType = typeof(com.norbelio.common.proto.client.SyncEventContinueDay);

	/// <summary>
	/// Must run against a live Lua state before any script touches NetSyncEventContinueDay, because
	/// the getters and methods below are only reachable through the tables registered here.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Maps Lua-visible names to C# callbacks; "New" is deliberately bound to a function that
		// raises an error, so scripts get a clear message instead of an object.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("GetItems", GetItems),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetSyncEventContinueDay),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Every entry has a getter and a null setter, so these members are read-only from Lua.
		// Each Has... entry sits beside the value entry of the same name and pushes the object's
		// own Has... flag.
		LuaField[] fields = new LuaField[] {
			new LuaField("HasCaption", get_HasCaption, null),
			new LuaField("Caption", get_Caption, null),
			new LuaField("HasTitle", get_HasTitle, null),
			new LuaField("Title", get_Title, null),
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
			new LuaField("HasPurchaseOneTime", get_HasPurchaseOneTime, null),
			new LuaField("PurchaseOneTime", get_PurchaseOneTime, null),
			new LuaField("HasCurrentOperEventItemId", get_HasCurrentOperEventItemId, null),
			new LuaField("CurrentOperEventItemId", get_CurrentOperEventItemId, null),
			new LuaField("HasSortedLine", get_HasSortedLine, null),
			new LuaField("SortedLine", get_SortedLine, null),
		};

		// Registers the library under the Lua name, with the message type, both tables and the
		// generated-message base type as the last argument.
		LuaScriptMgr.RegisterLib(L, "NetSyncEventContinueDay", typeof(com.norbelio.common.proto.client.SyncEventContinueDay), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.SyncEventContinueDay, com.norbelio.common.proto.client.SyncEventContinueDay.Builder>));
	}

	/// <summary>
	/// The attribute marks each callback as callable from native Lua code, so every function passed
	/// to the Lua tables carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNetSyncEventContinueDay(System.IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return 0 is only
		// there to satisfy the C# signature.
		LuaInterface.LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.SyncEventContinueDay class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type; the return value 1 tells Lua how many results the callback left
		// on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasCaption(System.IntPtr L)
	{
		// When a script reads obj.HasCaption, the receiver arrives at stack slot 1; a non-null
		// value of another type would make the cast below throw InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		// A null result means slot 1 held no mapped C# object, for example a plain Lua table or
		// nil.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table receiver gets "unknown member name" and anything else gets "attempt to index
			// ... on a nil value", so the message tells the script author which case occurred.
			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasCaption");
			else
			LuaDLL.luaL_error(L, "attempt to index HasCaption on a nil value");
		}

		// Only reached when obj is non-null, because luaL_error above does not return normally.
		LuaScriptMgr.Push(L, obj.HasCaption);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Caption(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name Caption");
			else
			LuaDLL.luaL_error(L, "attempt to index Caption on a nil value");
		}

		// Pushes the property value as returned by the object; the null check above is the same
		// one that every other getter in this class uses.
		LuaScriptMgr.Push(L, obj.Caption);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasTitle(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasTitle");
			else
			LuaDLL.luaL_error(L, "attempt to index HasTitle on a nil value");
		}

		// Pushes the HasTitle flag, which the field table pairs with the Title entry so scripts
		// can test for a title before reading one.
		LuaScriptMgr.Push(L, obj.HasTitle);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Title(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name Title");
			else
			LuaDLL.luaL_error(L, "attempt to index Title on a nil value");
		}

		// Pushes the object's Title value unchanged.
		LuaScriptMgr.Push(L, obj.Title);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasContent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasContent");
			else
			LuaDLL.luaL_error(L, "attempt to index HasContent on a nil value");
		}

		// Pushes the HasContent flag that goes with the Content entry.
		LuaScriptMgr.Push(L, obj.HasContent);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Content(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name Content");
			else
			LuaDLL.luaL_error(L, "attempt to index Content on a nil value");
		}

		// Pushes the object's Content value unchanged.
		LuaScriptMgr.Push(L, obj.Content);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasSubType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasSubType");
			else
			LuaDLL.luaL_error(L, "attempt to index HasSubType on a nil value");
		}

		// Pushes the HasSubType flag that goes with the SubType entry.
		LuaScriptMgr.Push(L, obj.HasSubType);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SubType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name SubType");
			else
			LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
		}

		// SubType is cast to int before pushing, so Lua receives a plain number; scripts must
		// compare it against numeric values, not names.
		LuaScriptMgr.Push(L, (int)obj.SubType);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasStartTime(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasStartTime");
			else
			LuaDLL.luaL_error(L, "attempt to index HasStartTime on a nil value");
		}

		// Pushes the HasStartTime flag that goes with the StartTime entry.
		LuaScriptMgr.Push(L, obj.HasStartTime);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_StartTime(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name StartTime");
			else
			LuaDLL.luaL_error(L, "attempt to index StartTime on a nil value");
		}

		// Pushes StartTime as the object stores it; no conversion or time-zone handling happens
		// here.
		LuaScriptMgr.Push(L, obj.StartTime);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasEndTime(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasEndTime");
			else
			LuaDLL.luaL_error(L, "attempt to index HasEndTime on a nil value");
		}

		// Pushes the HasEndTime flag that goes with the EndTime entry.
		LuaScriptMgr.Push(L, obj.HasEndTime);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EndTime(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name EndTime");
			else
			LuaDLL.luaL_error(L, "attempt to index EndTime on a nil value");
		}

		// Pushes EndTime as the object stores it, with no conversion, the same as StartTime.
		LuaScriptMgr.Push(L, obj.EndTime);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasCaptionResource(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasCaptionResource");
			else
			LuaDLL.luaL_error(L, "attempt to index HasCaptionResource on a nil value");
		}

		// Pushes the HasCaptionResource flag that goes with the CaptionResource entry.
		LuaScriptMgr.Push(L, obj.HasCaptionResource);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CaptionResource(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name CaptionResource");
			else
			LuaDLL.luaL_error(L, "attempt to index CaptionResource on a nil value");
		}

		// Pushes the CaptionResource value unchanged.
		LuaScriptMgr.Push(L, obj.CaptionResource);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasBackgroundResource(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasBackgroundResource");
			else
			LuaDLL.luaL_error(L, "attempt to index HasBackgroundResource on a nil value");
		}

		// Pushes the HasBackgroundResource flag that goes with the BackgroundResource entry.
		LuaScriptMgr.Push(L, obj.HasBackgroundResource);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BackgroundResource(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name BackgroundResource");
			else
			LuaDLL.luaL_error(L, "attempt to index BackgroundResource on a nil value");
		}

		// Pushes the BackgroundResource value unchanged.
		LuaScriptMgr.Push(L, obj.BackgroundResource);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ItemsList(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name ItemsList");
			else
			LuaDLL.luaL_error(L, "attempt to index ItemsList on a nil value");
		}

		// PushObject hands the list to Lua as a C# object reference rather than through Push, so
		// scripts receive the list object itself, not a Lua table.
		LuaScriptMgr.PushObject(L, obj.ItemsList);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ItemsCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name ItemsCount");
			else
			LuaDLL.luaL_error(L, "attempt to index ItemsCount on a nil value");
		}

		// ItemsCount is the number to use as the bound when a script loops with GetItems; valid
		// indexes are 0 through ItemsCount - 1 if the list is zero-based.
		LuaScriptMgr.Push(L, obj.ItemsCount);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasPurchaseOneTime(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasPurchaseOneTime");
			else
			LuaDLL.luaL_error(L, "attempt to index HasPurchaseOneTime on a nil value");
		}

		// Pushes the HasPurchaseOneTime flag that goes with the PurchaseOneTime entry.
		LuaScriptMgr.Push(L, obj.HasPurchaseOneTime);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PurchaseOneTime(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name PurchaseOneTime");
			else
			LuaDLL.luaL_error(L, "attempt to index PurchaseOneTime on a nil value");
		}

		// Uses PushObject like ItemsList, so the value reaches Lua as a C# object reference.
		LuaScriptMgr.PushObject(L, obj.PurchaseOneTime);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasCurrentOperEventItemId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasCurrentOperEventItemId");
			else
			LuaDLL.luaL_error(L, "attempt to index HasCurrentOperEventItemId on a nil value");
		}

		// Pushes the HasCurrentOperEventItemId flag that goes with the CurrentOperEventItemId
		// entry.
		LuaScriptMgr.Push(L, obj.HasCurrentOperEventItemId);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CurrentOperEventItemId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name CurrentOperEventItemId");
			else
			LuaDLL.luaL_error(L, "attempt to index CurrentOperEventItemId on a nil value");
		}

		// Pushes the CurrentOperEventItemId value unchanged.
		LuaScriptMgr.Push(L, obj.CurrentOperEventItemId);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HasSortedLine(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name HasSortedLine");
			else
			LuaDLL.luaL_error(L, "attempt to index HasSortedLine on a nil value");
		}

		// Pushes the HasSortedLine flag that goes with the SortedLine entry.
		LuaScriptMgr.Push(L, obj.HasSortedLine);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SortedLine(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			LuaDLL.luaL_error(L, "unknown member name SortedLine");
			else
			LuaDLL.luaL_error(L, "attempt to index SortedLine on a nil value");
		}

		// Pushes SortedLine with Push, like the other plain values; this is the last getter named
		// in the field table.
		LuaScriptMgr.Push(L, obj.SortedLine);

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetItems(System.IntPtr L)
	{
		// Expects exactly two arguments, the receiver and an index, as in obj:GetItems(i).
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Unlike the getters, this reads the receiver through GetNetObjectSelf with the full type
		// name, so a wrong receiver is reported by LuaScriptMgr rather than by the null check used
		// in the getters.
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventContinueDay");
		// Lua numbers are doubles, and the int cast truncates toward zero, so an index of 2.9
		// becomes 2 and -0.5 becomes 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The element type is SyncEventContinueDay0; an out-of-range index is handled by GetItems
		// itself, not by this wrapper.
		com.norbelio.common.proto.client.SyncEventContinueDay0 o = obj.GetItems(arg0);
		// The element is pushed as an object reference, so scripts can read it through its own
		// registered members.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetHashCode(System.IntPtr L)
	{
		// Takes only the receiver; the hash comes from the message object's own GetHashCode.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.SyncEventContinueDay obj = (com.norbelio.common.proto.client.SyncEventContinueDay)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventContinueDay");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Equals(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Uses as instead of a cast, so a slot-1 value of any other type yields null rather than
		// throwing.
		com.norbelio.common.proto.client.SyncEventContinueDay obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.SyncEventContinueDay;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// If the receiver is null, the result is true only when the other argument is also null:
		// nil vs nil gives true, and nil vs an object gives false. Otherwise the message's own
		// Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		// Pushes the boolean and returns 1, so Lua sees exactly one result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
