/*
 * Exposes NDataMPVPPackage to Lua scripts. Register builds a table of method callbacks and a table
 * of property getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib under the name
 * NDataMPVPPackage, with NDataMultiPlayerPackage named as the base type. Each callback follows the
 * Lua C-function convention: it reads its arguments from the Lua stack at L, with the target
 * object in slot 1, calls the matching instance member, pushes any result and returns how many
 * values it pushed. Enum values such as MPVPTitle and MPVPEventStatus cross the boundary as Lua
 * numbers. Lua functions passed in are handed on as LuaFunction objects or wrapped as C#
 * delegates.
 */
using System;
using LuaInterface;

public class NDataMPVPPackageWrap
{
	/// <summary>
	/// Cached Type object that GetClassType pushes back to Lua.
	/// </summary>
	static Type classType = typeof(NDataMPVPPackage);

	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua code calls with the static callback that serves it; New
		// maps to the constructor wrapper and GetClassType to the type lookup.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitStatus", InitStatus),
			new LuaMethod("CanMPVP", CanMPVP),
			new LuaMethod("CanStart", CanStart),
			new LuaMethod("IsSelectOver", IsSelectOver),
			new LuaMethod("GetCardInfos", GetCardInfos),
			new LuaMethod("GetPlayerInfo", GetPlayerInfo),
			new LuaMethod("GetLastRoomCard", GetLastRoomCard),
			new LuaMethod("GetRoomCard", GetRoomCard),
			new LuaMethod("CanAddRoomCard", CanAddRoomCard),
			new LuaMethod("IsConfirmCardId", IsConfirmCardId),
			new LuaMethod("ConfirmCardInfo", ConfirmCardInfo),
			new LuaMethod("GetCardsFightNumber", GetCardsFightNumber),
			new LuaMethod("GetCardsHP", GetCardsHP),
			new LuaMethod("GetRandomFightNumber", GetRandomFightNumber),
			new LuaMethod("GetMaxFightNumber", GetMaxFightNumber),
			new LuaMethod("RegisterEvent", RegisterEvent),
			new LuaMethod("UnRegisterPush", UnRegisterPush),
			new LuaMethod("CreateRoom", CreateRoom),
			new LuaMethod("StartSelect", StartSelect),
			new LuaMethod("Ready", Ready),
			new LuaMethod("StartGame", StartGame),
			new LuaMethod("CancelRoom", CancelRoom),
			new LuaMethod("StartWait", StartWait),
			new LuaMethod("EnterRoom", EnterRoom),
			new LuaMethod("New", _CreateNDataMPVPPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// RoomId and RoomTitle get both a getter and a setter, while RoomOtherTitle and
		// IsRoomOwner pass null for the setter, so only reads of those two are wired here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("RoomId", get_RoomId, set_RoomId),
			new LuaField("RoomTitle", get_RoomTitle, set_RoomTitle),
			new LuaField("RoomOtherTitle", get_RoomOtherTitle, null),
			new LuaField("IsRoomOwner", get_IsRoomOwner, null),
		};

		LuaScriptMgr.RegisterLib(L, "NDataMPVPPackage", typeof(NDataMPVPPackage), regs, fields, typeof(NDataMultiPlayerPackage));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNDataMPVPPackage(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which is the argument count, and
		// only the no-argument form is accepted; a colon call such as NDataMPVPPackage:New() also
		// passes one value and so reaches the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataMPVPPackage obj = new NDataMPVPPackage();
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that one result, the new object, was pushed.
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: NDataMPVPPackage.New");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RoomId(IntPtr L)
	{
		// Slot 1 holds the value being indexed; if it resolves to null, the getter raises a Lua
		// error instead of pushing a result.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means a plain Lua table was indexed rather than a wrapped object,
			// so the message reports an unknown member; any other type, including nil, is reported
			// as indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name RoomId");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index RoomId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.RoomId);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RoomTitle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name RoomTitle");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index RoomTitle on a nil value");
			}
		}

		// MPVPTitle is pushed as its integer value, so Lua sees a number rather than an enum
		// object, and set_RoomTitle casts that number back.
		LuaScriptMgr.Push(L, (int)obj.RoomTitle);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RoomOtherTitle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name RoomOtherTitle");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index RoomOtherTitle on a nil value");
			}
		}

		// Uses the same integer conversion as RoomTitle, but no setter is registered, so Lua can
		// read this value but not assign it through the binding.
		LuaScriptMgr.Push(L, (int)obj.RoomOtherTitle);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsRoomOwner(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name IsRoomOwner");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index IsRoomOwner on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsRoomOwner);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RoomId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name RoomId");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index RoomId on a nil value");
			}
		}

		// The new value sits in slot 3 of the stack, with the object in slot 1, and GetString
		// converts it to the string stored in RoomId.
		obj.RoomId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RoomTitle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name RoomTitle");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index RoomTitle on a nil value");
			}
		}

		// The Lua number is cast to MPVPTitle, so a fractional value such as 2.7 is truncated to 2
		// first, and a number with no matching enum member is still stored as that raw value.
		obj.RoomTitle = (MPVPTitle)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitStatus(IntPtr L)
	{
		// The expected count includes the object itself in slot 1, so a count of 1 means a call
		// with no further arguments, as in pkg:InitStatus(); the counts in the later callbacks
		// follow the same rule.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		obj.InitStatus();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CanMPVP(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		bool o = obj.CanMPVP();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CanStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		bool o = obj.CanStart();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsSelectOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		bool o = obj.IsSelectOver();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCardInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		// The ArrayList result is handed to PushObject as a single value, so the call returns
		// exactly one result to Lua.
		System.Collections.ArrayList o = obj.GetCardInfos();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPlayerInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		// Slot 2 carries the MPVPTitle as a number, in the same integer form that get_RoomTitle
		// returns.
		MPVPTitle arg0 = (MPVPTitle)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.SimplePlayerInfo o = obj.GetPlayerInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLastRoomCard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		MPVPTitle arg0 = (MPVPTitle)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.OwnedCardInfo o = obj.GetLastRoomCard(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRoomCard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		MPVPTitle arg0 = (MPVPTitle)LuaScriptMgr.GetNumber(L, 2);
		// Three slots are read: the object, the MPVPTitle number and an int. The (int) cast
		// truncates toward zero, so 1.9 arrives as 1 and -1.5 arrives as -1.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		com.norbelio.common.proto.client.OwnedCardInfo o = obj.GetRoomCard(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CanAddRoomCard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		bool o = obj.CanAddRoomCard();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsConfirmCardId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		MPVPTitle arg0 = (MPVPTitle)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.IsConfirmCardId(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ConfirmCardInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		// The card must be a wrapped OwnedCardInfo object from slot 2, such as one returned by
		// GetRoomCard or GetLastRoomCard.
		com.norbelio.common.proto.client.OwnedCardInfo arg0 = (com.norbelio.common.proto.client.OwnedCardInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.OwnedCardInfo));
		obj.ConfirmCardInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCardsFightNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		MPVPTitle arg0 = (MPVPTitle)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetCardsFightNumber(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCardsHP(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		MPVPTitle arg0 = (MPVPTitle)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetCardsHP(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRandomFightNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		com.norbelio.common.proto.client.OwnedCardInfo o = obj.GetRandomFightNumber();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMaxFightNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		com.norbelio.common.proto.client.OwnedCardInfo o = obj.GetMaxFightNumber();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RegisterEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		// The event kind arrives as a number cast to MPVPEventStatus and the handler as a
		// LuaFunction from slot 3, and both are passed to RegisterEvent unchanged.
		MPVPEventStatus arg0 = (MPVPEventStatus)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
		obj.RegisterEvent(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnRegisterPush(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		obj.UnRegisterPush();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		// The Lua function in slot 2 is passed to CreateRoom as a LuaFunction reference; the
		// callback returns 0, so the Lua call itself yields no result.
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.CreateRoom(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		obj.StartSelect();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Ready(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		obj.Ready();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		obj.StartGame();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CancelRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		// CancelRoom takes its callback from slot 2, and the branch below chooses between a
		// delegate object already wrapped on the C# side and a plain Lua function.
		Callback<bool> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		// Any non-function value, for example a Callback<bool> created in C# and passed through
		// Lua, is fetched as that delegate type.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Callback<bool>)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback<bool>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The Lua function is wrapped in a C# closure that captures L and func; each time
			// CancelRoom invokes the callback, the bool is pushed and the function is called with
			// that one argument.
			arg0 = (param0) =>
			{
				// The top value saved by BeginPCall is handed to PCall and EndPCall, so both work
				// relative to the stack as it was before the bool was pushed.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.CancelRoom(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartWait(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		obj.StartWait();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnterRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataMPVPPackage obj = (NDataMPVPPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMPVPPackage");
		// The room id arrives as a Lua string in slot 2 and the callback as a LuaFunction in slot
		// 3; the count of 3 includes the object.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
		obj.EnterRoom(arg0, arg1);
		return 0;
	}
}
