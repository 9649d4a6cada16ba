/*
 * Exposes NDataStuffPackage to Lua scripts: Register builds a name-to-function table and hands it
 * to LuaScriptMgr, and each static wrapper later runs when Lua calls that name. Every wrapper
 * follows the same path: check the Lua stack size, read the receiver from stack index 1 (except
 * the two static comparers), convert the remaining stack slots to C# types, call the matching
 * NDataStuffPackage member, and push any result back. The int each wrapper returns is the number
 * of values it left on the Lua stack for the caller. The class holds no state beyond the cached
 * Type used by GetClassType.
 */
using System;
using LuaInterface;

public class NDataStuffPackageWrap
{
	/// <summary>
	/// Must run once against a Lua state before scripts use the NDataStuffPackage global; none of
	/// the wrappers below can be reached from Lua until this table is registered.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the Lua-visible name with its wrapper; the string is what scripts call,
		// so renaming a C# wrapper is harmless but changing a string breaks existing Lua code.
		// "New" maps to the constructor wrapper rather than a same-named method.
		LuaMethod[] regs1 =
		{
			new LuaMethod("ExpStuffId", ExpStuffId),
			new LuaMethod("GetStuffInfoByItemId", GetStuffInfoByItemId),
			new LuaMethod("AddStuffInfoCountByItemId", AddStuffInfoCountByItemId),
			new LuaMethod("GetNoCheckupRuneCount", GetNoCheckupRuneCount),
			new LuaMethod("GetNoCheckupRuneID", GetNoCheckupRuneID),
			new LuaMethod("GetAllRuneByQuality", GetAllRuneByQuality),
			new LuaMethod("GetAllNoCheckupRuneByQuality", GetAllNoCheckupRuneByQuality),
			new LuaMethod("HasRuneByQuality", HasRuneByQuality),
			new LuaMethod("HasNoCheckupRuneByQuality", HasNoCheckupRuneByQuality),
			new LuaMethod("HasRuneByQualityAndSubType", HasRuneByQualityAndSubType),
			new LuaMethod("GetRuneCountByQuality", GetRuneCountByQuality),
			new LuaMethod("GetAllRuneByQualityAndSubType", GetAllRuneByQualityAndSubType),
			new LuaMethod("HasNoCheckupRuneByQualityAndSubType", HasNoCheckupRuneByQualityAndSubType),
			new LuaMethod("GetAllStrengthenStuff", GetAllStrengthenStuff),
			new LuaMethod("GetAllRune", GetAllRune),
			new LuaMethod("GetAddStoneRingExp", GetAddStoneRingExp),
			new LuaMethod("GetStuffInfo", GetStuffInfo),
			new LuaMethod("ItemCount", ItemCount),
			new LuaMethod("IsExistItem", IsExistItem),
			new LuaMethod("CanBeComposed", CanBeComposed),
			new LuaMethod("StuffCount", StuffCount),
			new LuaMethod("ReplaceStuffInfos", ReplaceStuffInfos),
			new LuaMethod("ReplaceStuffInfo", ReplaceStuffInfo),
			new LuaMethod("CompareStuffInfo", CompareStuffInfo),
			new LuaMethod("CompareRune", CompareRune),
			new LuaMethod("GetAllGoldItem", GetAllGoldItem),
			new LuaMethod("GetItemName", GetItemName),
			new LuaMethod("GetItemSoldPrice", GetItemSoldPrice),
			new LuaMethod("SDCount", SDCount),
			new LuaMethod("GetCountByItemId", GetCountByItemId),
			new LuaMethod("AddByItemId", AddByItemId),
			new LuaMethod("ClearSaveCount", ClearSaveCount),
			new LuaMethod("New", _CreateNDataStuffPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Empty array: no fields or properties are exposed to Lua, only the methods listed above.
		LuaField[] fields = new LuaField[0];

		// Passing typeof(NDataPackage) as the last argument names it as the base type, so members
		// registered for that type should also resolve on NDataStuffPackage objects from Lua.
		LuaScriptMgr.RegisterLib(L, "NDataStuffPackage", typeof(NDataStuffPackage), regs1, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// Cached once so GetClassType can push the same Type object without calling typeof on each
	/// call.
	/// </summary>
	static Type classType = typeof(NDataStuffPackage);

    /// <summary>
    /// The attribute lets native Lua call this static method back directly on ahead-of-time
    /// platforms, where a managed delegate cannot be called from native code without it; every
    /// wrapper here carries it for the same reason.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataStuffPackage(IntPtr L)
	{
		// Lua calls New with a dot, not a colon, so there is no receiver on the stack; only an
		// empty call such as NDataStuffPackage.New() leaves a count of 0.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataStuffPackage obj = new NDataStuffPackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any argument at all, for example NDataStuffPackage.New(5), lands here; luaL_error
			// raises a Lua error and does not come back to this code.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataStuffPackage.New");
		}

		// Not reached after luaL_error; it exists so every path through the method returns a
		// value.
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type itself, not an instance, so Lua receives a reflection handle for
		// NDataStuffPackage.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExpStuffId(IntPtr L)
	{
		// The count includes the receiver: a colon call pkg:ExpStuffId() puts pkg at index 1 and
		// nothing else, giving exactly 1. A wrong count raises a Lua error before any cast runs.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads the receiver from index 1; the type name is passed so a failure can report which
		// class was expected.
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 o = obj.ExpStuffId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStuffInfoByItemId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		// Lua numbers arrive as double and the (int) cast truncates toward zero, so an item id
		// passed as 1001.9 becomes 1001 and -2.5 becomes -2; callers must pass whole numbers to
		// hit the intended id.
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.StuffInfo o = obj.GetStuffInfoByItemId(arg0);
		// PushObject wraps the returned StuffInfo as a userdata reference that Lua can index; a
		// null result reaches Lua as nil, not as an error.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStuffInfoCountByItemId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Index 3 is read as a Lua boolean; a number such as 0 is not the same as false in Lua, so
		// scripts should pass true or false.
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.AddStuffInfoCountByItemId(arg0,arg1);
		// Returns 0 because the underlying call is void and nothing was pushed; Lua sees no return
		// value.
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNoCheckupRuneCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetNoCheckupRuneCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNoCheckupRuneID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetNoCheckupRuneID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllRuneByQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The ArrayList goes to Lua as an object reference, not a Lua table, so scripts iterate it
		// through its .NET members rather than with ipairs.
		System.Collections.ArrayList o = obj.GetAllRuneByQuality(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllNoCheckupRuneByQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetAllNoCheckupRuneByQuality(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasRuneByQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.HasRuneByQuality(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasNoCheckupRuneByQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.HasNoCheckupRuneByQuality(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasRuneByQualityAndSubType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The number is truncated to int and then cast to ERuneSubType with no range check, so a
		// value not defined in the enum still reaches HasRuneByQualityAndSubType unchanged.
		ERuneSubType arg1 = (ERuneSubType)(int)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean o = obj.HasRuneByQualityAndSubType(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRuneCountByQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		System.Int32 o = obj.GetRuneCountByQuality(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllRuneByQualityAndSubType(IntPtr L)
	{
		// Unlike most wrappers, this one does not use CheckArgsCount because the target method has
		// two overloads; the stack size picks which one runs.
		int count = LuaDLL.lua_gettop(L);

		// Three slots mean receiver, quality and subtype: pkg:GetAllRuneByQualityAndSubType(3, 2)
		// calls the two-argument overload.
		if (count == 3)
		{
			NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Collections.ArrayList o = obj.GetAllRuneByQualityAndSubType(arg0,arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4)
		{
			NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			System.Collections.ArrayList o = obj.GetAllRuneByQualityAndSubType(arg0,arg1,arg2);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			// Any other count, for example a call with only a quality, raises a Lua error naming
			// this method.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataStuffPackage.GetAllRuneByQualityAndSubType");
		}

		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasNoCheckupRuneByQualityAndSubType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// This parameter is cast to the protocol RuneSubType enum, not the ERuneSubType used by
		// HasRuneByQualityAndSubType, so the same Lua number may be read against two different
		// enum definitions depending on which method is called.
		com.norbelio.common.proto.client.RuneSubType arg1 = (com.norbelio.common.proto.client.RuneSubType)(int)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean o = obj.HasNoCheckupRuneByQualityAndSubType(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllStrengthenStuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Collections.ArrayList o = obj.GetAllStrengthenStuff();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllRune(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Collections.ArrayList o = obj.GetAllRune();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAddStoneRingExp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		// The number is truncated and cast straight to WeaponType; there is no check that it names
		// a defined member.
		WeaponType arg0 = (WeaponType)(int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetAddStoneRingExp(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStuffInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.StuffInfo o = obj.GetStuffInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ItemCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.ItemCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsExistItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.IsExistItem(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanBeComposed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.CanBeComposed(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StuffCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.StuffCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceStuffInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		// The second argument must already be a .NET object implementing IList<StuffInfo>; a plain
		// Lua table is not converted into one by this cast.
		System.Collections.Generic.IList<com.norbelio.common.proto.client.StuffInfo> arg0 = (System.Collections.Generic.IList<com.norbelio.common.proto.client.StuffInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IList<com.norbelio.common.proto.client.StuffInfo>));
		obj.ReplaceStuffInfos(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceStuffInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		// Index 2 must hold a StuffInfo userdata, such as one returned earlier by GetStuffInfo;
		// numbers or tables are not converted into one.
		com.norbelio.common.proto.client.StuffInfo arg0 = (com.norbelio.common.proto.client.StuffInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.StuffInfo));
		obj.ReplaceStuffInfo(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareStuffInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// CompareStuffInfo is static, so both stack slots are data and there is no receiver; Lua
		// calls it with a dot, as NDataStuffPackage.CompareStuffInfo(a, b), and a colon call would
		// shift the arguments.
		com.norbelio.common.proto.client.StuffInfo arg0 = (com.norbelio.common.proto.client.StuffInfo)LuaScriptMgr.GetNetObject(L, 1, typeof(com.norbelio.common.proto.client.StuffInfo));
		com.norbelio.common.proto.client.StuffInfo arg1 = (com.norbelio.common.proto.client.StuffInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.StuffInfo));
		System.Int32 o = NDataStuffPackage.CompareStuffInfo(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareRune(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.StuffInfo arg0 = (com.norbelio.common.proto.client.StuffInfo)LuaScriptMgr.GetNetObject(L, 1, typeof(com.norbelio.common.proto.client.StuffInfo));
		com.norbelio.common.proto.client.StuffInfo arg1 = (com.norbelio.common.proto.client.StuffInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.StuffInfo));
		// Like CompareStuffInfo, this is a static call on two StuffInfo objects; the int result is
		// pushed back to Lua as a number.
		System.Int32 o = NDataStuffPackage.CompareRune(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllGoldItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		// Unlike the other list getters this returns a generic List of StuffInfo, which still
		// reaches Lua as an object reference rather than a table.
		System.Collections.Generic.List<com.norbelio.common.proto.client.StuffInfo> o = obj.GetAllGoldItem();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.String o = obj.GetItemName(arg0);
		// Push converts the C# string to a Lua string, so Lua gets a value copy rather than an
		// object reference.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemSoldPrice(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetItemSoldPrice(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SDCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		// Takes only the receiver; the resulting int is pushed back to Lua as a number.
		System.Int32 o = obj.SDCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCountByItemId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetCountByItemId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddByItemId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		// Like AddStuffInfoCountByItemId, this passes an id and a flag to a void method and leaves
		// nothing on the stack.
		obj.AddByItemId(arg0,arg1);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearSaveCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataStuffPackage obj = (NDataStuffPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataStuffPackage");
		// Takes only the receiver and returns nothing to Lua; any effect is on the package
		// object's own state.
		obj.ClearSaveCount();
		return 0;
	}
}
