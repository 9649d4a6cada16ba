/*
 * Exposes the `SyncWeekContinuePurchase` protobuf message to Lua as a library named
 * `NetSyncWeekContinuePurchase`, with read-only fields and a few methods. `Register` runs once per
 * Lua state and ties each Lua-visible name to one of the static callbacks below. Every callback
 * reads its arguments from the Lua stack, starting with the message at index 1. It then calls the
 * matching member on the .NET object, pushes the result and returns how many values it left for
 * Lua. The only shared state is the cached `classType`, so the callbacks have no required call
 * order. Scripts can read and query messages but cannot construct them.
 */
using System;
using LuaInterface;

/// <summary>
/// Static-only bridge: every member takes the Lua state pointer and nothing is kept per instance.
/// </summary>
public class NetSyncWeekContinuePurchaseWrap
{
	/// <summary>
	/// Cached once so `GetClassType` can push the `Type` without calling `typeof` on each call.
	/// </summary>
	private static Type classType = typeof (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase);

	/// <summary>
	/// Must run before any Lua script touches `NetSyncWeekContinuePurchase`, because the library
	/// table does not exist until `RegisterLib` builds it.
	/// </summary>
	public static void Register(IntPtr L) 
	{
		// Callable methods; `New` is mapped to a callback that always raises an error, so
		// construction from Lua is refused.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetPurchaseItem", GetPurchaseItem),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetSyncWeekContinuePurchase),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every entry passes `null` as its setter, so all fields are read-only from Lua. Each
		// optional value comes as a `HasX`/`X` pair, letting scripts tell an unset field from one
		// holding its default.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasCaption", get_HasCaption, null),
			new LuaField("Caption", get_Caption, null),
			new LuaField("HasTitle", get_HasTitle, null),
			new LuaField("Title", get_Title, null),
			new LuaField("HasContent", get_HasContent, null),
			new LuaField("Content", get_Content, null),
			new LuaField("HasSubType", get_HasSubType, null),
			new LuaField("SubType", get_SubType, null),
			new LuaField("HasCountDownTime", get_HasCountDownTime, null),
			new LuaField("CountDownTime", get_CountDownTime, null),
			new LuaField("HasCaptionResource", get_HasCaptionResource, null),
			new LuaField("CaptionResource", get_CaptionResource, null),
			new LuaField("HasBackgroundResource", get_HasBackgroundResource, null),
			new LuaField("BackgroundResource", get_BackgroundResource, null),
			new LuaField("HasMaxPurchaseValue", get_HasMaxPurchaseValue, null),
			new LuaField("MaxPurchaseValue", get_MaxPurchaseValue, null),
			new LuaField("HasCurrentPurchase", get_HasCurrentPurchase, null),
			new LuaField("CurrentPurchase", get_CurrentPurchase, null),
			new LuaField("PurchaseItemList", get_PurchaseItemList, null),
			new LuaField("PurchaseItemCount", get_PurchaseItemCount, null),
			new LuaField("HasSortedLine", get_HasSortedLine, null),
			new LuaField("SortedLine", get_SortedLine, null),
		};

		// The `GeneratedMessageLite` type is passed as the base type, linking this library to that
		// message base class on the Lua side.
		LuaScriptMgr.RegisterLib(L, "NetSyncWeekContinuePurchase", typeof(global::com.norbelio.common.proto.client.SyncWeekContinuePurchase), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<global::com.norbelio.common.proto.client.SyncWeekContinuePurchase, global::com.norbelio.common.proto.client.SyncWeekContinuePurchase.Builder>));
	}

	/// <summary>
	/// Marks the method as a native callback, which ahead-of-time Mono builds need for static
	/// methods handed to Lua as function pointers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNetSyncWeekContinuePurchase(IntPtr L)
	{
		// Always errors: instances reach Lua only when C# code pushes an existing message.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.SyncWeekContinuePurchase class does not have a constructor function");
		// Zero results, matching the Lua C-function convention that the return value counts pushed
		// values.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the `Type` itself, one value, hence the return of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every field below: fetch self at stack index 1, cast, report a Lua
	/// error if it is null, else push the property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCaption(IntPtr L)
	{
		// Index 1 is the receiver: Lua passes the object being indexed as the first argument of a
		// field getter.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast rather than `as`: a non-null object of another type throws
		// `InvalidCastException` here instead of reaching the null check.
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		// A null object means the receiver is not a live message, so the branch below picks an
		// error text from the raw Lua type.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A plain table at index 1 is treated as looking up a name this object does not have.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasCaption");
			}
			else
			{
				// Any other Lua type, nil included, is reported as indexing a nil value, mirroring
				// Lua's own error wording.
				LuaDLL.luaL_error(L, "attempt to index HasCaption on a nil value");
			}
		}

		// `HasCaption` is a bool, pushed as a Lua boolean, so one result is returned.
		LuaScriptMgr.Push(L, obj.HasCaption);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Caption(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Caption");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Caption on a nil value");
			}
		}

		// Same checks as `get_HasCaption`; only the member read and the names in the messages
		// differ.
		LuaScriptMgr.Push(L, obj.Caption);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTitle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasTitle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasTitle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasTitle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Title(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Title");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Title on a nil value");
			}
		}

		// `Title` is pushed through the typed `Push` overload like the other scalar fields.
		LuaScriptMgr.Push(L, obj.Title);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasContent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasContent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasContent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasContent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Content(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Content");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Content on a nil value");
			}
		}

		// `Content` follows the same null handling; nothing is pushed when the receiver is
		// missing.
		LuaScriptMgr.Push(L, obj.Content);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSubType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasSubType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasSubType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSubType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SubType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SubType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
			}
		}

		// The enum is cast to `int`, so Lua receives a plain number. For example, an enum member
		// whose underlying value is 3 arrives in Lua as 3, not as a .NET enum object.
		LuaScriptMgr.Push(L, (int)obj.SubType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCountDownTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasCountDownTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasCountDownTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasCountDownTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CountDownTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CountDownTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CountDownTime on a nil value");
			}
		}

		// `CountDownTime` is pushed as a number, with no unit conversion in this code.
		LuaScriptMgr.Push(L, obj.CountDownTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCaptionResource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasCaptionResource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasCaptionResource on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasCaptionResource);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CaptionResource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CaptionResource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CaptionResource on a nil value");
			}
		}

		// Resource fields are passed through as the message holds them; this code does no lookup
		// or loading.
		LuaScriptMgr.Push(L, obj.CaptionResource);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBackgroundResource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasBackgroundResource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasBackgroundResource on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasBackgroundResource);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BackgroundResource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BackgroundResource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BackgroundResource on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BackgroundResource);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMaxPurchaseValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasMaxPurchaseValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasMaxPurchaseValue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMaxPurchaseValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxPurchaseValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxPurchaseValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxPurchaseValue on a nil value");
			}
		}

		// Read without first checking `HasMaxPurchaseValue`, so the result is whatever the
		// property returns when the field is unset.
		LuaScriptMgr.Push(L, obj.MaxPurchaseValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCurrentPurchase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasCurrentPurchase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasCurrentPurchase on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasCurrentPurchase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentPurchase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentPurchase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentPurchase on a nil value");
			}
		}

		// Returns the value without comparing it to `MaxPurchaseValue`; any such check is left to
		// the script.
		LuaScriptMgr.Push(L, obj.CurrentPurchase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PurchaseItemList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PurchaseItemList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PurchaseItemList on a nil value");
			}
		}

		// Uses `PushObject`, as `GetPurchaseItem` does, rather than the typed `Push` overloads
		// used for scalar fields, so Lua gets the collection as a .NET object reference.
		LuaScriptMgr.PushObject(L, obj.PurchaseItemList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PurchaseItemCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PurchaseItemCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PurchaseItemCount on a nil value");
			}
		}

		// The count pairs with `GetPurchaseItem`: a script can loop over indices using this value
		// rather than walking `PurchaseItemList`.
		LuaScriptMgr.Push(L, obj.PurchaseItemCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSortedLine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasSortedLine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasSortedLine on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSortedLine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SortedLine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SortedLine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SortedLine on a nil value");
			}
		}

		// Last field getter; it pushes the `SortedLine` property exactly as stored.
		LuaScriptMgr.Push(L, obj.SortedLine);
		return 1;
	}

	/// <summary>
	/// Method form called from Lua with the message and an index, e.g. `msg:GetPurchaseItem(i)`.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPurchaseItem(IntPtr L)
	{
		// Exactly two stack values are required: the receiver and the index.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `GetNetObjectSelf` fetches the receiver by type name, unlike the field getters, which
		// use `GetLuaObject` plus a cast.
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncWeekContinuePurchase");
		// Lua numbers come back as `double`, and the cast to `Int32` truncates toward zero. For
		// example, 2.7 becomes 2 and -0.5 becomes 0 before reaching `GetPurchaseItem`.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Whatever the message does with the index, including any out-of-range behaviour, is
		// passed straight through to Lua.
		global::com.norbelio.common.proto.client.ContinuePurchaseItem o = obj.GetPurchaseItem(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Only the receiver is expected: called from Lua as `msg:GetHashCode()`.
		LuaScriptMgr.CheckArgsCount(L, 1);
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = (global::com.norbelio.common.proto.client.SyncWeekContinuePurchase)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncWeekContinuePurchase");
		// Forwards to the message's own `GetHashCode`, pushing the 32-bit result as a Lua number.
		System.Int32 o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		// Two values: the left operand at index 1 and the right operand at index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `GetVarObject` with `as` yields null instead of failing when the first argument is nil
		// or not this message type.
		global::com.norbelio.common.proto.client.SyncWeekContinuePurchase obj = LuaScriptMgr.GetVarObject(L, 1) as global::com.norbelio.common.proto.client.SyncWeekContinuePurchase;
		// The right side is fetched untyped, so any Lua value can be compared.
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null left side, the result is true only when the right side is also null. Tracing
		// it: (nil, nil) gives true, while (nil, msg) gives false. Otherwise the message's own
		// `Equals` decides.
		bool o = obj != null? obj.Equals(arg0):arg0==null;
		// One boolean is pushed, and the return of 1 tells Lua so.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
