/*
 * Exposes NDataJunglingPackage to Lua scripts by registering static callbacks that the Lua runtime
 * invokes with its state pointer L. Register must run first: it binds each callback to a Lua-side
 * name and attaches NDataPackage as the base type in one RegisterLib call. Each method callback
 * follows the same steps: check the argument count, read the instance from stack index 1, convert
 * the remaining numbers to C# ints, call the real method, and push any result back. The int each
 * callback returns tells Lua how many values it left on the stack.
 */
using System;
using LuaInterface;

public class NDataJunglingPackageWrap
{
	public NDataJunglingPackageWrap()
	{
	}

	/// <summary>
	/// Cached once per AppDomain so that GetClassType can push the same Type object on every call
	/// without evaluating typeof again.
	/// </summary>
	private static Type classType = typeof(NDataJunglingPackage);

	public static void Register(IntPtr L)
	{
		// The string in each entry is the name scripts call, so renaming a C# method does not
		// change the Lua API; "New" is routed to the constructor wrapper rather than to a method
		// of the same name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetJunglingPackageDataByID", GetJunglingPackageDataByID),
			new LuaMethod("SetJunglingPackageDataByID", SetJunglingPackageDataByID),
			new LuaMethod("GetJunglingActorStatus", GetJunglingActorStatus),
			new LuaMethod("SetJunglingActorStatus", SetJunglingActorStatus),
			new LuaMethod("CancelJunglingActor", CancelJunglingActor),
			new LuaMethod("SelectJunglingActor", SelectJunglingActor),
			new LuaMethod("GetSelectActorPower", GetSelectActorPower),
			new LuaMethod("GetLocalTime", GetLocalTime),
			new LuaMethod("HaveCanRewardJungling", HaveCanRewardJungling),
			new LuaMethod("New", _CreateNDataJunglingPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The field table is empty, so scripts can reach only the methods listed above on this
		// type, alongside whatever the NDataPackage base registration supplies.
		LuaScriptMgr.RegisterLib(L, "NDataJunglingPackage", typeof(NDataJunglingPackage), regs, fields, typeof(NDataPackage));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataJunglingPackage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// lua_gettop returns the number of arguments Lua passed, so only a bare New() builds an
		// object; New(5) reaches luaL_error with the message naming NDataJunglingPackage.New.
		if (count == 0)
		{
			NDataJunglingPackage obj = new NDataJunglingPackage();
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that the freshly pushed object is the single result of New().
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataJunglingPackage.New");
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
	static int GetJunglingPackageDataByID(IntPtr L)
	{
		// The count includes the instance at index 1, so 2 here means self plus one id; a call
		// such as obj:GetJunglingPackageDataByID(3) satisfies it.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataJunglingPackage obj = (NDataJunglingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataJunglingPackage");
		// Lua numbers arrive as doubles and the cast truncates toward zero, so 3.9 becomes 3 and
		// -1.5 becomes -1 before the lookup.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NJunglingPackageData o = obj.GetJunglingPackageDataByID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetJunglingPackageDataByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		NDataJunglingPackage obj = (NDataJunglingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataJunglingPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.SetJunglingPackageDataByID(arg0, arg1, arg2, arg3);
		// Returning 0 makes the Lua call produce no values, matching the void C# method.
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJunglingActorStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataJunglingPackage obj = (NDataJunglingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataJunglingPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetJunglingActorStatus(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetJunglingActorStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataJunglingPackage obj = (NDataJunglingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataJunglingPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The number is truncated to int and then cast to JunglingStatus, so scripts pass the
		// enum's underlying integer value rather than a name.
		com.norbelio.common.proto.client.JunglingStatus arg1 = (com.norbelio.common.proto.client.JunglingStatus)(int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetJunglingActorStatus(arg0, arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelJunglingActor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataJunglingPackage obj = (NDataJunglingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataJunglingPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.CancelJunglingActor(arg0, arg1, arg2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SelectJunglingActor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataJunglingPackage obj = (NDataJunglingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataJunglingPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.SelectJunglingActor(arg0, arg1, arg2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSelectActorPower(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataJunglingPackage obj = (NDataJunglingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataJunglingPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetSelectActorPower(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataJunglingPackage obj = (NDataJunglingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataJunglingPackage");
		int o = obj.GetLocalTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HaveCanRewardJungling(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataJunglingPackage obj = (NDataJunglingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataJunglingPackage");
		// The C# bool is pushed as a Lua boolean, so scripts can test the result directly in an if
		// statement.
		bool o = obj.HaveCanRewardJungling();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
