/*
 * Exposes NSysRedPacket to Lua scripts under the same name. Register builds a table of named C#
 * callbacks and hands it to LuaScriptMgr.RegisterLib, so Register must run on a Lua state before
 * scripts can use that name there. Each callback reads its Lua arguments from the stack, with the
 * target object at index 1. It then calls the C# method of the same name and pushes the result
 * back.
 */
using LuaInterface;

public class NSysRedPacketWrap
{
	private static System.Type classType = typeof(NSysRedPacket);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetItemByIndex", GetItemByIndex), 
			new LuaMethod("GetRedPacketInfoByCost", GetRedPacketInfoByCost), 
			new LuaMethod("GetAwardsByCost", GetAwardsByCost), 
			new LuaMethod("New", _CreateNSysRedPacket), 
			new LuaMethod("GetClassType", GetClassType), 
		};

		// Empty, so no fields or properties of NSysRedPacket are reachable from Lua, only the
		// methods listed above.
		LuaField[] fields = new LuaField[]
		{
		};

		// Unlike the other wrappers here, this passes NData<NSysRedPacketList> as the final type
		// instead of object.
		LuaScriptMgr.RegisterLib(L, "NSysRedPacket", typeof(NSysRedPacket), regs, fields, typeof(NData<NSysRedPacketList>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNSysRedPacket(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts no arguments: NSysRedPacket.New() leaves a stack of 0 values, and any other
		// count raises a Lua error.
		if (count == 0)
		{
			NSysRedPacket obj = new NSysRedPacket();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysRedPacket.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetItemByIndex(System.IntPtr L)
	{
		// The count includes self, so obj:GetItemByIndex(3) puts obj at index 1 and 3 at index 2,
		// giving the required 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRedPacket obj = (NSysRedPacket)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRedPacket");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		NSysRedPacketList o = obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRedPacketInfoByCost(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRedPacket obj = (NSysRedPacket)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRedPacket");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		NSysRedPacketList o = obj.GetRedPacketInfoByCost(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAwardsByCost(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRedPacket obj = (NSysRedPacket)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRedPacket");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetAwardsByCost(arg0);
		// The ArrayList goes back to Lua through PushObject as a C# object, not as a number.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
