/*
 * Exposes NDataCloisterPackage to Lua using the same registration and callback pattern, with
 * NDataPackage as its base type and no fields. Lookups by index or rank return CloisterItemMessage
 * objects as object handles, while counts, reset times and the pass index come back as numbers.
 * SetData and ReplaceCloisterItem move script values into the package: SetData forwards whatever
 * argument 2 holds, and ReplaceCloisterItem needs a real CloisterItemMessage. Every callback
 * checks its exact argument count, self included, before reading the stack.
 */
using System;
using LuaInterface;
using com.norbelio.common.proto.client;

public class NDataCloisterPackageWrap
{
	/// <summary>
	/// Cached Type returned to scripts by GetClassType.
	/// </summary>
	static Type classType = typeof(NDataCloisterPackage);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetData", SetData),
			new LuaMethod("GetItem", GetItem),
			new LuaMethod("GetItemByRank", GetItemByRank),
			new LuaMethod("ReplaceCloisterItem", ReplaceCloisterItem),
			new LuaMethod("GetCount", GetCount),
			new LuaMethod("SetActorResetTime", SetActorResetTime),
			new LuaMethod("GetActorResetTime", GetActorResetTime),
			new LuaMethod("GetFreezeActorBuyTime", GetFreezeActorBuyTime),
			new LuaMethod("GetItemResetMaxCount", GetItemResetMaxCount),
			new LuaMethod("GetActorResetMaxCount", GetActorResetMaxCount),
			new LuaMethod("GetMaxPassIndex", GetMaxPassIndex),
			new LuaMethod("New", _CreateNDataCloisterPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Left empty, so scripts reach this class only through methods and whatever the base type
		// registers.
		LuaField[] fields = new LuaField[]
		{
		};

		// Registered under the same Lua name as the C# class, with NDataPackage passed as the base
		// type.
		LuaScriptMgr.RegisterLib(L, "NDataCloisterPackage", typeof(NDataCloisterPackage), regs, fields, typeof(NDataPackage));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataCloisterPackage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the zero-argument form is accepted; luaL_error raises a Lua error for any other
		// count, so return 0 is not reached in normal use.
		if (count == 0)
		{
			NDataCloisterPackage obj = new NDataCloisterPackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataCloisterPackage.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		// Argument 2 is read without a fixed type, so SetData receives a plain object and any
		// conversion is left to the package.
		object o = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetData(o);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		// PushObject hands the script a handle to the CloisterItemMessage rather than a copy of
		// its fields; index 3.5 from Lua is truncated to 3.
		CloisterItemMessage o = obj.GetItem(index);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemByRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		int rank = (int)LuaScriptMgr.GetNumber(L, 2);
		// Same as GetItem, but the lookup key is a rank, truncated from the Lua number.
		CloisterItemMessage o = obj.GetItemByRank(rank);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceCloisterItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		// Argument order is self, index, item; the item must already be a CloisterItemMessage
		// object, for instance one returned by GetItem.
		CloisterItemMessage item = (CloisterItemMessage)LuaScriptMgr.GetNetObject(L, 3, typeof(CloisterItemMessage));
		obj.ReplaceCloisterItem(index, item);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		int o = obj.GetCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActorResetTime(IntPtr L)
	{
		// Self plus two numbers in the order buyTime, maxTime, each truncated to int before the
		// call.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		int buyTime = (int)LuaScriptMgr.GetNumber(L, 2);
		int maxTime = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetActorResetTime(buyTime, maxTime);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActorResetTime(IntPtr L)
	{
		// This and the getters after it take only self, call one parameterless method and return
		// its int as the single Lua result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		int o = obj.GetActorResetTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFreezeActorBuyTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		int o = obj.GetFreezeActorBuyTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemResetMaxCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		int o = obj.GetItemResetMaxCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActorResetMaxCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		int o = obj.GetActorResetMaxCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxPassIndex(IntPtr L)
	{
		// Same self-only pattern; the package's int result becomes the script's single return
		// value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCloisterPackage obj = (NDataCloisterPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCloisterPackage");
		int o = obj.GetMaxPassIndex();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
