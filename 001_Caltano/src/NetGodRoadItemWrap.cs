using System;
using LuaInterface;

public class NetGodRoadItemWrap
{
	public NetGodRoadItemWrap()
	{
	}

	/// <summary>
	/// Held in a static field so GetClassType pushes the same Type instance every time.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.GodRoadItem);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGodRoadItem),
			new LuaMethod("GetClassType", GetClassType),
		};

		// All ten setters are null, so any field is read-only from Lua. Names such as IconKuang
		// and PalyerName are spelled exactly as the C# properties the getters read.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasIconName", get_HasIconName, null),
			new LuaField("IconName", get_IconName, null),
			new LuaField("HasIconKuang", get_HasIconKuang, null),
			new LuaField("IconKuang", get_IconKuang, null),
			new LuaField("HasPlayerLevel", get_HasPlayerLevel, null),
			new LuaField("PlayerLevel", get_PlayerLevel, null),
			new LuaField("HasPalyerName", get_HasPalyerName, null),
			new LuaField("PalyerName", get_PalyerName, null),
			new LuaField("HasVipLevel", get_HasVipLevel, null),
			new LuaField("VipLevel", get_VipLevel, null),
		};

		// Registers the message type together with its GeneratedMessageLite<GodRoadItem,
		// GodRoadItem.Builder> generic type.
		LuaScriptMgr.RegisterLib(L, "NetGodRoadItem", typeof(com.norbelio.common.proto.client.GodRoadItem), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GodRoadItem, com.norbelio.common.proto.client.GodRoadItem.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGodRoadItem(IntPtr L)
	{
		// Lua code cannot build a GodRoadItem; the only instances it sees are ones pushed from C#.
		// The return 0 after the error only satisfies the delegate signature.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GodRoadItem class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One value pushed, so the callback returns 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This cast is not an as conversion, so a foreign non-null object throws
		// InvalidCastException before the null check runs.
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// Chooses the message by the Lua type at slot 1. A table gets the unknown-member text,
			// and nil or any other value gets the index-on-nil text. luaL_error raises a Lua error
			// instead of returning normally.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasIconName");
			else
				LuaDLL.luaL_error(L, "attempt to index HasIconName on a nil value");
		}
		// Lets a script check whether IconName was set before reading it.
		LuaScriptMgr.Push(L, obj.HasIconName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IconName");
			else
				LuaDLL.luaL_error(L, "attempt to index IconName on a nil value");
		}
		// Uses the Push overload chosen by the static type of IconName.
		LuaScriptMgr.Push(L, obj.IconName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconKuang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasIconKuang");
			else
				LuaDLL.luaL_error(L, "attempt to index HasIconKuang on a nil value");
		}
		// Presence flag for IconKuang.
		LuaScriptMgr.Push(L, obj.HasIconKuang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconKuang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IconKuang");
			else
				LuaDLL.luaL_error(L, "attempt to index IconKuang on a nil value");
		}
		// Pushes IconKuang through the Push overload matching its type.
		LuaScriptMgr.Push(L, obj.IconKuang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPlayerLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasPlayerLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index HasPlayerLevel on a nil value");
		}
		// Tells whether PlayerLevel is present in this item.
		LuaScriptMgr.Push(L, obj.HasPlayerLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PlayerLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index PlayerLevel on a nil value");
		}
		// Pushes the level value with the overload for its C# type.
		LuaScriptMgr.Push(L, obj.PlayerLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPalyerName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasPalyerName");
			else
				LuaDLL.luaL_error(L, "attempt to index HasPalyerName on a nil value");
		}
		// Presence flag, kept under the property's own spelling, PalyerName.
		LuaScriptMgr.Push(L, obj.HasPalyerName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PalyerName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PalyerName");
			else
				LuaDLL.luaL_error(L, "attempt to index PalyerName on a nil value");
		}
		// Pushes PalyerName as read from the message.
		LuaScriptMgr.Push(L, obj.PalyerName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasVipLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasVipLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index HasVipLevel on a nil value");
		}
		// Presence flag for the last pair.
		LuaScriptMgr.Push(L, obj.HasVipLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name VipLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index VipLevel on a nil value");
		}
		// Last field getter. Like every getter here, it assumes the object at slot 1 is a
		// GodRoadItem and pushes exactly one value.
		LuaScriptMgr.Push(L, obj.VipLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Exactly one argument is allowed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The full type name is passed to GetNetObjectSelf together with slot 1.
		com.norbelio.common.proto.client.GodRoadItem obj = (com.norbelio.common.proto.client.GodRoadItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GodRoadItem");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// With as, nil or a value of another type in slot 1 becomes null instead of throwing.
		com.norbelio.common.proto.client.GodRoadItem obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GodRoadItem;
		System.Object obj2 = LuaScriptMgr.GetVarObject(L, 2);
		// A non-null first argument defers to GodRoadItem.Equals with whatever slot 2 held.
		// Otherwise the answer is whether slot 2 is nil: for example, Equals(nil, nil) is true and
		// Equals(nil, item) is false.
		bool o = obj != null ? obj.Equals(obj2):obj2==null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
