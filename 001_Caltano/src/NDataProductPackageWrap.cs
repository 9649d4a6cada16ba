/*
 * Exposes the C# NDataProductPackage type to Lua scripts through static callbacks that each take
 * the Lua state pointer. Register collects the method callbacks and the property getters and
 * setters, then hands them to LuaScriptMgr.RegisterLib under the name "NDataProductPackage" with
 * NDataPackage as the base type. Every callback finds its target object at stack slot 1, reads any
 * further arguments from the following slots, calls the matching C# member, pushes a result if
 * there is one, and returns how many values it pushed. The wrapper's only state is the cached
 * class Type.
 */
using System;
using LuaInterface;

public class NDataProductPackageWrap
{
	public NDataProductPackageWrap() { }
	/// <summary>
	/// Computed once, when the wrapper class is first used; GetClassType pushes this same Type on
	/// every call.
	/// </summary>
	private static Type classType = typeof(NDataProductPackage);

	/// <summary>
	/// Once this runs, scripts can call NDataProductPackage.New(), call the listed methods on an
	/// instance, and read or write the listed fields. Scripts use the string in each entry, so
	/// renaming a C# member does not change the name they call.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its callback. "New" is the only entry that
		// creates an instance, and "GetClassType" does not read an instance at all.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetProdectRechargeed", SetProdectRechargeed),
			new LuaMethod("GetProductIsRechargeed", GetProductIsRechargeed),
			new LuaMethod("SetProductAccept", SetProductAccept),
			new LuaMethod("GetProductIsAccept", GetProductIsAccept),
			new LuaMethod("SetMonthPacketReminDay", SetMonthPacketReminDay),
			new LuaMethod("GetMonthPacketRemainDay", GetMonthPacketRemainDay),
			new LuaMethod("SetMonthPacketIsFirstOpen", SetMonthPacketIsFirstOpen),
			new LuaMethod("GetMonthPacketIsFirstOpen", GetMonthPacketIsFirstOpen),
			new LuaMethod("CheckFirstPurchaseIsNeedShow", CheckFirstPurchaseIsNeedShow),
			new LuaMethod("GetMonthPacketRewardDatas", GetMonthPacketRewardDatas),
			new LuaMethod("ClearData", ClearData),
			new LuaMethod("WeekCardInfoState", WeekCardInfoState),
			new LuaMethod("MonthlyCardEffect", MonthlyCardEffect),
			new LuaMethod("MonthlyLeftDay", MonthlyLeftDay),
			new LuaMethod("GetMonthlyLeftTimes", GetMonthlyLeftTimes),
			new LuaMethod("GetWeekCardLeftTimes", GetWeekCardLeftTimes),
			new LuaMethod("NextBuyMonthlyTime", NextBuyMonthlyTime),
			new LuaMethod("IsCanBuyMonthlyTime", IsCanBuyMonthlyTime),
			new LuaMethod("HasBoughtLifeCard", HasBoughtLifeCard),
			new LuaMethod("ProductDiamondCount", ProductDiamondCount),
			new LuaMethod("GetMonthPacketGainRewardCount", GetMonthPacketGainRewardCount),
			new LuaMethod("ProductBuyCount", ProductBuyCount),
			new LuaMethod("GetLimitByproductId", GetLimitByproductId),
			new LuaMethod("AddProductCount", AddProductCount),
			new LuaMethod("OrderCount", OrderCount),
			new LuaMethod("AddOrderId", AddOrderId),
			new LuaMethod("RemoveOrderId", RemoveOrderId),
			new LuaMethod("InitProduct", InitProduct),
			new LuaMethod("GetProductsByChannel", GetProductsByChannel),
			new LuaMethod("ProductIdList", ProductIdList),
			new LuaMethod("GetFormatPriceByProductId", GetFormatPriceByProductId),
			new LuaMethod("GetRedPackageProductIdByItemId", GetRedPackageProductIdByItemId),
			new LuaMethod("Buy", Buy),
			new LuaMethod("New", _CreateNDataProductPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A null getter or setter leaves that side unavailable from Lua. OrderIdList,
		// MonthCardDailyRewardDiamond and LiftCardDailyRewardDiamond can only be read, and
		// LifeCard can only be written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("MonthlyCardInfo", get_MonthlyCardInfo, set_MonthlyCardInfo),
			new LuaField("WeekCardInfo", get_WeekCardInfo, set_WeekCardInfo),
			new LuaField("OrderIdList", get_OrderIdList, null),
			new LuaField("ProcessProductId", get_ProcessProductId, set_ProcessProductId),
			new LuaField("RechargeedDiamond", get_RechargeedDiamond, set_RechargeedDiamond),
			new LuaField("Rechargeed", get_Rechargeed, set_Rechargeed),
			new LuaField("Accept", get_Accept, set_Accept),
			new LuaField("LifeCard", null, set_LifeCard),
			new LuaField("MonthCardDailyRewardDiamond", get_MonthCardDailyRewardDiamond, null),
			new LuaField("LiftCardDailyRewardDiamond", get_LiftCardDailyRewardDiamond, null),
		};

		// The final argument gives NDataPackage as the base type of the library registered here.
		LuaScriptMgr.RegisterLib(L, "NDataProductPackage", typeof(NDataProductPackage), regs, fields, typeof(NDataPackage));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNDataProductPackage(IntPtr L)
	{
		// With no self argument involved, the stack height equals the number of arguments passed
		// to New.
		int count = LuaDLL.lua_gettop(L);

		// Only the no-argument form is accepted. New(x) with any argument takes the error branch
		// rather than ignoring the extra value.
		if (count == 0)
		{
			NDataProductPackage obj = new NDataProductPackage();
			// The new instance is pushed with PushObject, and later method calls find it at slot
			// 1.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Raises a Lua error carrying this message and pushes nothing, which matches the zero
			// return count.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataProductPackage.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself rather than an instance, and reads no argument.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MonthlyCardInfo(IntPtr L)
	{
		// Slot 1 holds whatever the script indexed. GetLuaObject maps it back to a C# object, and
		// the cast throws InvalidCastException if that object belongs to another C# type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		// A null here means slot 1 did not map to any C# object.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// If slot 1 is a plain Lua table, the member is reported as unknown. Any other type,
			// such as nil, gets the nil-index message. For example, x.MonthlyCardInfo with x = nil
			// reports "attempt to index MonthlyCardInfo on a nil value".
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MonthlyCardInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index MonthlyCardInfo on a nil value");
		}

		// Object-valued members (the card infos and the order list) go out through PushObject.
		// Strings, numbers and booleans further down use Push.
		LuaScriptMgr.PushObject(L, obj.MonthlyCardInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_WeekCardInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		// This is the same null check as in get_MonthlyCardInfo. Only the member name in the two
		// messages differs, and it must match the registered field name to stay meaningful.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WeekCardInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index WeekCardInfo on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.WeekCardInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OrderIdList(IntPtr L)
	{
		// This getter is the only field access Lua has to OrderIdList, because Register gives it
		// no setter.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OrderIdList");
			else
				LuaDLL.luaL_error(L, "attempt to index OrderIdList on a nil value");
		}

		// The order list is pushed through PushObject like the card infos.
		LuaScriptMgr.PushObject(L, obj.OrderIdList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ProcessProductId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ProcessProductId");
			else
				LuaDLL.luaL_error(L, "attempt to index ProcessProductId on a nil value");
		}

		// ProcessProductId holds text, since set_ProcessProductId assigns it from GetString, so
		// Push sends it to Lua as a string.
		LuaScriptMgr.Push(L, obj.ProcessProductId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RechargeedDiamond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RechargeedDiamond");
			else
				LuaDLL.luaL_error(L, "attempt to index RechargeedDiamond on a nil value");
		}

		// RechargeedDiamond is an int, so Lua always sees a whole number. Fractions are dropped
		// when the value is assigned, in set_RechargeedDiamond.
		LuaScriptMgr.Push(L, obj.RechargeedDiamond);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Rechargeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Rechargeed");
			else
				LuaDLL.luaL_error(L, "attempt to index Rechargeed on a nil value");
		}

		// Rechargeed and Accept are booleans on the C# side, and set_Rechargeed and set_Accept
		// assign them from GetBoolean.
		LuaScriptMgr.Push(L, obj.Rechargeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Accept(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Accept");
			else
				LuaDLL.luaL_error(L, "attempt to index Accept on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Accept);
		return 1;
	}

	/// <summary>
	/// This field is read-only from Lua because Register gives it no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MonthCardDailyRewardDiamond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MonthCardDailyRewardDiamond");
			else
				LuaDLL.luaL_error(L, "attempt to index MonthCardDailyRewardDiamond on a nil value");
		}

		LuaScriptMgr.Push(L, obj.MonthCardDailyRewardDiamond);
		return 1;
	}

	/// <summary>
	/// The member name is written LiftCardDailyRewardDiamond in both C# and the registered field,
	/// and this field is read-only.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LiftCardDailyRewardDiamond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name LiftCardDailyRewardDiamond");
			else
				LuaDLL.luaL_error(L, "attempt to index LiftCardDailyRewardDiamond on a nil value");
		}

		LuaScriptMgr.Push(L, obj.LiftCardDailyRewardDiamond);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MonthlyCardInfo(IntPtr L)
	{
		// Setters receive the object, the member name and the new value, in that order. The object
		// is found and null-checked exactly as in the getters.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MonthlyCardInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index MonthlyCardInfo on a nil value");
		}

		// The value comes from slot 3, not 2, because Lua's __newindex supplies table, key and
		// value, and slot 2 (the key) is not read. GetNetObject fetches the C# object at slot 3
		// for the expected MonthlyCardInfo type.
		obj.MonthlyCardInfo = (com.norbelio.common.proto.client.MonthlyCardInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.MonthlyCardInfo));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_WeekCardInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WeekCardInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index WeekCardInfo on a nil value");
		}

		// This uses the same stack layout as set_MonthlyCardInfo. The value comes from slot 3 as a
		// WeekCardInfo.
		obj.WeekCardInfo = (com.norbelio.common.proto.client.WeekCardInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.WeekCardInfo));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ProcessProductId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ProcessProductId");
			else
				LuaDLL.luaL_error(L, "attempt to index ProcessProductId on a nil value");
		}

		// This setter reads slot 3 with GetString, while the method callbacks below read their
		// string arguments with GetLuaString.
		obj.ProcessProductId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RechargeedDiamond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RechargeedDiamond");
			else
				LuaDLL.luaL_error(L, "attempt to index RechargeedDiamond on a nil value");
		}

		// Lua numbers are doubles, and the cast to int truncates toward zero. Assigning 12.9
		// stores 12, and assigning -0.5 stores 0.
		obj.RechargeedDiamond = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Rechargeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Rechargeed");
			else
				LuaDLL.luaL_error(L, "attempt to index Rechargeed on a nil value");
		}

		// The new flag comes from slot 3 through GetBoolean.
		obj.Rechargeed = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Accept(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Accept");
			else
				LuaDLL.luaL_error(L, "attempt to index Accept on a nil value");
		}

		// The flag is read from slot 3, as in set_Rechargeed.
		obj.Accept = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LifeCard(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataProductPackage obj = (NDataProductPackage)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name LifeCard");
			else
				LuaDLL.luaL_error(L, "attempt to index LifeCard on a nil value");
		}

		// This is the only Lua access to LifeCard: it can be assigned, but reading the field from
		// a script has no registered getter.
		obj.LifeCard = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetProdectRechargeed(IntPtr L)
	{
		// Methods are called with colon syntax, so self counts as an argument:
		// obj:SetProdectRechargeed(id) gives a count of 2. A dot call that omits self, or a call
		// with an extra argument, fails this check.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf fetches slot 1 as the instance and is given the expected type name.
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		// The product id is read from slot 2.
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetProdectRechargeed(productId);
		// Nothing is pushed, so the Lua call returns no values.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetProductIsRechargeed(IntPtr L)
	{
		// The count is self plus the product id.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		var o = obj.GetProductIsRechargeed(productId);

		// The C# result is pushed as the single return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetProductAccept(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetProductAccept(productId);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetProductIsAccept(IntPtr L)
	{
		// Getter-style methods that take a product id all follow one pattern: two slots in, one
		// value pushed.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		var o = obj.GetProductIsAccept(productId);

		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMonthPacketReminDay(IntPtr L)
	{
		// Three slots are expected: self, product id and day count. The count is truncated to an
		// int the same way as in the setters, so 30.7 becomes 30.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		int reminDay = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetMonthPacketReminDay(productId, reminDay);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMonthPacketRemainDay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		var o = obj.GetMonthPacketRemainDay(productId);

		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMonthPacketIsFirstOpen(IntPtr L)
	{
		// The expected slots are self, product id and a boolean flag read with GetBoolean.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		bool reminDay = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetMonthPacketIsFirstOpen(productId, reminDay);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMonthPacketIsFirstOpen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		var o = obj.GetMonthPacketIsFirstOpen(productId);

		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckFirstPurchaseIsNeedShow(IntPtr L)
	{
		// Only self is expected. The C# call takes no arguments, and nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		obj.CheckFirstPurchaseIsNeedShow();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMonthPacketRewardDatas(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		// Slot 2 is fetched with GetNetObject for the SyncMonthPacketResponse type, so the
		// response object has to be passed in from the C# side.
		com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.SyncMonthPacketResponse));
		var o = obj.GetMonthPacketRewardDatas(response);

		// The reward data goes back through PushObject, like the other collection-style results in
		// this wrapper.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearData(IntPtr L)
	{
		// Only self is expected, and nothing is returned to the script.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		obj.ClearData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WeekCardInfoState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		var o = obj.WeekCardInfoState();

		// The state value is returned with Push, like the other plain results.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MonthlyCardEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		var o = obj.MonthlyCardEffect();

		// MonthlyCardEffect takes only self, and its result goes out through Push.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MonthlyLeftDay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		var o = obj.MonthlyLeftDay();

		// MonthlyLeftDay's result goes out through Push.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMonthlyLeftTimes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		var o = obj.GetMonthlyLeftTimes();

		// Unlike MonthlyLeftDay, this result is returned through PushObject.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWeekCardLeftTimes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		var o = obj.GetWeekCardLeftTimes();

		// This result uses PushObject, the same as GetMonthlyLeftTimes.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NextBuyMonthlyTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		var o = obj.NextBuyMonthlyTime();

		// NextBuyMonthlyTime takes only self, and its single result is pushed with Push.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsCanBuyMonthlyTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		var o = obj.IsCanBuyMonthlyTime();

		// IsCanBuyMonthlyTime's result is returned with Push.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasBoughtLifeCard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		var o = obj.HasBoughtLifeCard();

		// HasBoughtLifeCard's result is returned with Push, even though the LifeCard field itself
		// has no Lua getter.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProductDiamondCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		// The product id from slot 2 is passed through unchanged, and the count is pushed as one
		// value.
		var o = obj.ProductDiamondCount(productId);

		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMonthPacketGainRewardCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		// The product id is taken from slot 2, and the reward count is pushed as a single value.
		var o = obj.GetMonthPacketGainRewardCount(productId);

		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProductBuyCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		// The buy count is looked up by the product id from slot 2 and pushed with Push.
		var o = obj.ProductBuyCount(productId);

		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLimitByproductId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		// The limit is looked up by the product id from slot 2 and returned as one value.
		var o = obj.GetLimitByproductId(productId);

		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddProductCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		// This is a pure side effect with no return value. The script passes only the product id.
		obj.AddProductCount(productId);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OrderCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		// The order count is read with only self on the stack.
		var o = obj.OrderCount();

		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddOrderId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		// The order id string is read from slot 2 and passed on. Nothing is returned.
		string orderId = LuaScriptMgr.GetLuaString(L, 2);
		obj.AddOrderId(orderId);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveOrderId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		// This mirrors AddOrderId: the order id comes from slot 2, and nothing is returned.
		string orderId = LuaScriptMgr.GetLuaString(L, 2);
		obj.RemoveOrderId(orderId);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitProduct(IntPtr L)
	{
		// Five slots in a fixed order: self, product list, monthly card info, life-card flag, week
		// card info. Swapping the two card arguments in a script would make GetNetObject look for
		// the wrong type at each slot.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		// Slot 2 is fetched as a C# IList of ProductInfo through GetNetObject.
		System.Collections.Generic.IList<com.norbelio.common.proto.client.ProductInfo> productInfoList = (System.Collections.Generic.IList<com.norbelio.common.proto.client.ProductInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IList<com.norbelio.common.proto.client.ProductInfo>));
		com.norbelio.common.proto.client.MonthlyCardInfo monthlyCardInfo = (com.norbelio.common.proto.client.MonthlyCardInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.MonthlyCardInfo));
		// The life-card flag is read from slot 4 with GetBoolean, between the two card objects.
		bool lifeCard = LuaScriptMgr.GetBoolean(L, 4);
		com.norbelio.common.proto.client.WeekCardInfo weekCardInfo = (com.norbelio.common.proto.client.WeekCardInfo)LuaScriptMgr.GetNetObject(L, 5, typeof(com.norbelio.common.proto.client.WeekCardInfo));
		obj.InitProduct(productInfoList, monthlyCardInfo, lifeCard, weekCardInfo);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetProductsByChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		// The channel's products are returned through PushObject. No channel argument is taken
		// from Lua.
		var o = obj.GetProductsByChannel();

		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProductIdList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		// The id list is returned as a C# object through PushObject.
		var o = obj.ProductIdList();

		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFormatPriceByProductId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		// The formatted price is returned with Push for the product id from slot 2.
		var o = obj.GetFormatPriceByProductId(productId);

		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRedPackageProductIdByItemId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		// The item id is truncated from the Lua number, so 1001.0 becomes 1001.
		int itemId = (int)LuaScriptMgr.GetNumber(L, 2);
		var o = obj.GetRedPackageProductIdByItemId(itemId);

		// The matching product id is pushed as the single result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Buy(IntPtr L)
	{
		// Three slots are expected: self, product id and a Lua callback.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataProductPackage obj = (NDataProductPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataProductPackage");
		string productId = LuaScriptMgr.GetLuaString(L, 2);
		// The script's function at slot 3 is wrapped as a LuaFunction and handed to Buy. When it
		// is invoked is decided inside NDataProductPackage.Buy.
		LuaFunction luaFunc = LuaScriptMgr.GetLuaFunction(L, 3);
		obj.Buy(productId, luaFunc);
		// The script gets no value back from this call itself.
		return 0;
	}
}
