/*
 * Exposes the protobuf message HeroPackageItem to Lua scripts as a read-only library named
 * NetHeroPackageItem. Register must run against a Lua state before any script uses that name. It
 * binds five methods and sixteen getter-only fields to the static callbacks below. Each callback
 * follows the Lua C-function convention: it reads arguments from the stack at L, pushes its
 * results and returns how many it pushed. Field getters share one shape: they fetch the object in
 * stack slot 1, raise a Lua error if it is missing, and otherwise push one property. No callback
 * changes the message, and Lua cannot construct one.
 */
using System;
using LuaInterface;
public class NetHeroPackageItemWrap
{
	/// <summary>
	/// Empty instance constructor; every binding in the class is static, so no instance is needed
	/// to register or serve calls.
	/// </summary>
	public NetHeroPackageItemWrap()
	{
	}
	/// <summary>
	/// Type object returned by GetClassType, looked up once when the class is initialised rather
	/// than on every call.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.HeroPackageItem);
	/// <summary>
	/// Builds the method and field tables from the static callbacks and hands them to
	/// LuaScriptMgr.RegisterLib; L must be a live Lua state, and nothing is stored per state in
	/// this class.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Methods callable on an instance or the library table. "New" is bound to a callback that
		// only raises an error, so scripts must receive HeroPackageItem instances from C# code.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("GetExtraItems", new LuaCSFunction(NetHeroPackageItemWrap.GetExtraItems)),
			new LuaMethod("GetHashCode", new LuaCSFunction(NetHeroPackageItemWrap.GetHashCode)),
			new LuaMethod("Equals", new LuaCSFunction(NetHeroPackageItemWrap.Equals)),
			new LuaMethod("New", new LuaCSFunction(NetHeroPackageItemWrap._CreateNetHeroPackageItem)),
			new LuaMethod("GetClassType", new LuaCSFunction(NetHeroPackageItemWrap.GetClassType))
		};
		// Every field has a getter and a null setter, so none can be assigned from Lua. The
		// Has/value pairs mirror protobuf field presence, which lets a script check HasId before
		// relying on Id.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("HasId", new LuaCSFunction(NetHeroPackageItemWrap.get_HasId), null),
			new LuaField("Id", new LuaCSFunction(NetHeroPackageItemWrap.get_Id), null),
			new LuaField("HasProductId", new LuaCSFunction(NetHeroPackageItemWrap.get_HasProductId), null),
			new LuaField("ProductId", new LuaCSFunction(NetHeroPackageItemWrap.get_ProductId), null),
			new LuaField("ExtraItemsList", new LuaCSFunction(NetHeroPackageItemWrap.get_ExtraItemsList), null),
			new LuaField("ExtraItemsCount", new LuaCSFunction(NetHeroPackageItemWrap.get_ExtraItemsCount), null),
			new LuaField("HasSuperValuePercent", new LuaCSFunction(NetHeroPackageItemWrap.get_HasSuperValuePercent), null),
			new LuaField("SuperValuePercent", new LuaCSFunction(NetHeroPackageItemWrap.get_SuperValuePercent), null),
			new LuaField("HasCanBuyCount", new LuaCSFunction(NetHeroPackageItemWrap.get_HasCanBuyCount), null),
			new LuaField("CanBuyCount", new LuaCSFunction(NetHeroPackageItemWrap.get_CanBuyCount), null),
			new LuaField("HasBoughtCount", new LuaCSFunction(NetHeroPackageItemWrap.get_HasBoughtCount), null),
			new LuaField("BoughtCount", new LuaCSFunction(NetHeroPackageItemWrap.get_BoughtCount), null),
			new LuaField("HasIsPaying", new LuaCSFunction(NetHeroPackageItemWrap.get_HasIsPaying), null),
			new LuaField("IsPaying", new LuaCSFunction(NetHeroPackageItemWrap.get_IsPaying), null),
			new LuaField("HasPackageTitleName", new LuaCSFunction(NetHeroPackageItemWrap.get_HasPackageTitleName), null),
			new LuaField("PackageTitleName", new LuaCSFunction(NetHeroPackageItemWrap.get_PackageTitleName), null)
		};
		// The Lua-visible name is NetHeroPackageItem, not the C# type name. The generic
		// GeneratedMessageLite base is passed as the parent type of the registered library.
		LuaScriptMgr.RegisterLib(L, "NetHeroPackageItem", typeof(com.norbelio.common.proto.client.HeroPackageItem), array, array2, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.HeroPackageItem, com.norbelio.common.proto.client.HeroPackageItem.Builder>));
	}
	/// <summary>
	/// Raises a Lua error through luaL_error for any call to New. The 0 reports that no results
	/// were pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNetHeroPackageItem(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.HeroPackageItem class does not have a constructor function");
		return 0;
	}
	/// <summary>
	/// Pushes the cached Type and reports one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	/// <summary>
	/// Same pattern as every field getter below. Slot 1 holds the value the field was read from. A
	/// non-null object of another .NET type fails the direct cast with InvalidCastException before
	/// the null check is reached.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasId(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		// A null result means slot 1 did not resolve to a wrapped message, so the getter reports
		// the Lua-side cause instead of pushing a value.
		if (heroPackageItem == null)
		{
			// A plain Lua table in slot 1 means the name was looked up on something that is not a
			// wrapped message, so the error names the member. Any other type, nil included, is
			// reported as indexing nil.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
			}
		}
		// Pushes the presence flag as a Lua boolean, one result.
		LuaScriptMgr.Push(L, heroPackageItem.HasId);
		return 1;
	}
	/// <summary>
	/// Pushes Id exactly as the message returns it; HasId is the way to tell a set value from an
	/// unset one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Id(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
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
		LuaScriptMgr.Push(L, heroPackageItem.Id);
		return 1;
	}
	/// <summary>
	/// Presence flag for ProductId, with the same slot-1 checks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasProductId(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasProductId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasProductId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.HasProductId);
		return 1;
	}
	/// <summary>
	/// Pushes ProductId unchanged; no conversion happens on the way to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ProductId(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ProductId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ProductId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.ProductId);
		return 1;
	}
	/// <summary>
	/// Reads the repeated extra-items field as a whole.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ExtraItemsList(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ExtraItemsList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ExtraItemsList on a nil value");
			}
		}
		// Uses PushObject rather than the Push used for scalars, so the list reaches Lua as an
		// object reference instead of a converted value.
		LuaScriptMgr.PushObject(L, heroPackageItem.ExtraItemsList);
		return 1;
	}
	/// <summary>
	/// Element count of the repeated field, for use with GetExtraItems, which indexes the same
	/// list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ExtraItemsCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ExtraItemsCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ExtraItemsCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.ExtraItemsCount);
		return 1;
	}
	/// <summary>
	/// Presence flag for SuperValuePercent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasSuperValuePercent(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasSuperValuePercent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasSuperValuePercent on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.HasSuperValuePercent);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SuperValuePercent(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SuperValuePercent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SuperValuePercent on a nil value");
			}
		}
		// Pushes SuperValuePercent as stored, with no scaling or range check here.
		LuaScriptMgr.Push(L, heroPackageItem.SuperValuePercent);
		return 1;
	}
	/// <summary>
	/// CanBuyCount and BoughtCount are exposed as separate fields, each with its own presence flag;
	/// any arithmetic between them is left to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasCanBuyCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasCanBuyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasCanBuyCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.HasCanBuyCount);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CanBuyCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanBuyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanBuyCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.CanBuyCount);
		return 1;
	}
	/// <summary>
	/// Presence flag for BoughtCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasBoughtCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasBoughtCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasBoughtCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.HasBoughtCount);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BoughtCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BoughtCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BoughtCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.BoughtCount);
		return 1;
	}
	/// <summary>
	/// Presence flag for IsPaying; the value getter below pushes IsPaying itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasIsPaying(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIsPaying");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIsPaying on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.HasIsPaying);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsPaying(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPaying");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPaying on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.IsPaying);
		return 1;
	}
	/// <summary>
	/// Presence flag for PackageTitleName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasPackageTitleName(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasPackageTitleName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasPackageTitleName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, heroPackageItem.HasPackageTitleName);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PackageTitleName(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)luaObject;
		if (heroPackageItem == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PackageTitleName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PackageTitleName on a nil value");
			}
		}
		// Pushes the title string as the message returns it.
		LuaScriptMgr.Push(L, heroPackageItem.PackageTitleName);
		return 1;
	}
	/// <summary>
	/// Called as item:GetExtraItems(i), so CheckArgsCount expects exactly two arguments: self and
	/// the index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetExtraItems(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf checks slot 1 against the named type before the cast.
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.HeroPackageItem");
		// The int cast drops any fraction of the Lua number, so 2.9 gives index 2 and -0.5 gives
		// 0.
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		// The index goes to the message unchanged, with no shift from Lua's 1-based convention. An
		// out-of-range index is left to the message's own accessor.
		com.norbelio.common.proto.client.CommonItem extraItems = heroPackageItem.GetExtraItems(index);
		// The CommonItem is pushed as an object reference, so a nil result reaches Lua as whatever
		// PushObject makes of null.
		LuaScriptMgr.PushObject(L, extraItems);
		return 1;
	}
	/// <summary>
	/// Takes only self and pushes the message's own hash code as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = (com.norbelio.common.proto.client.HeroPackageItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.HeroPackageItem");
		int hashCode = heroPackageItem.GetHashCode();
		LuaScriptMgr.Push(L, hashCode);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Uses `as` rather than a cast, so nil or an object of another type in slot 1 becomes null
		// instead of throwing.
		com.norbelio.common.proto.client.HeroPackageItem heroPackageItem = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.HeroPackageItem;
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		bool flag;
		// With a message in slot 1, the result comes from that message's Equals applied to
		// whatever is in slot 2.
		if (heroPackageItem != null)
		{
			flag = heroPackageItem.Equals(varObject);
		}
		else
		{
			// With no message in slot 1, the result is true only if slot 2 is also null. For
			// example, nil with nil gives true, and nil with an item gives false. A
			// non-HeroPackageItem first argument counts as nil here.
			flag = (varObject == null);
		}
		LuaScriptMgr.Push(L, flag);
		return 1;
	}
}
