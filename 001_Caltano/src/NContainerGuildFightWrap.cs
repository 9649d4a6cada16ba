/*
 * Exposes NContainerGuildFight to Lua. Register builds a table of method bindings and a table of
 * field accessors, then passes both to LuaScriptMgr.RegisterLib under the name
 * NContainerGuildFight, with NViewContainerBase as the base type. Each method binding follows the
 * Lua C function convention: it checks the argument count, reads the receiver from stack slot 1
 * and the other arguments from the slots after it, forwards the call to the C# object, pushes any
 * result and returns how many values it pushed. Lua cannot create instances; scripts reach the
 * object through the Instance field.
 */
using LuaInterface;

public class NContainerGuildFightWrap
{
	public static void Register(System.IntPtr L)
	{
		// Each string is the key Lua scripts call. Most entries forward to the instance method of
		// the same name. New, GetClassType and __eq are helpers defined below; __eq is the name
		// Lua uses for the == metamethod.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("PlayMusic", PlayMusic),
			new LuaMethod("CheckAndSetEventId", CheckAndSetEventId),
			new LuaMethod("FinishFight", FinishFight),
			new LuaMethod("GetGuildBattleCurrentEvent", GetGuildBattleCurrentEvent),
			new LuaMethod("ResponseGuildBattleFightEvent", ResponseGuildBattleFightEvent),
			new LuaMethod("ResponseGuildBattleMoveArmyEvent", ResponseGuildBattleMoveArmyEvent),
			new LuaMethod("ResponseGuildBattleFinishEvent", ResponseGuildBattleFinishEvent),
			new LuaMethod("ResponseGuildBattleArrangeEvent", ResponseGuildBattleArrangeEvent),
			new LuaMethod("ResponseGuildBattleRecallEvent", ResponseGuildBattleRecallEvent),
			new LuaMethod("ResponeGuildBattleUseSpeedUpItem", ResponeGuildBattleUseSpeedUpItem),
			new LuaMethod("GameSocketCloseLocalPush", GameSocketCloseLocalPush),
			new LuaMethod("New", _CreateNContainerGuildFight),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter with a setter. Instance is given null instead of a setter, so
		// only a getter is registered for it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("musicSource", get_musicSource, set_musicSource),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "NContainerGuildFight", typeof(NContainerGuildFight), reg, fields, typeof(NViewContainerBase));
	}

	/// <summary>
	/// Bound to New. It only raises a Lua error, so scripts must use Instance rather than construct
	/// an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNContainerGuildFight(System.IntPtr L)
	{
		LuaDLL.luaL_error(L, "NContainerGuildFight class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType and returns 1, the number of values left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	static System.Type classType = typeof(NContainerGuildFight);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_musicSource(System.IntPtr L)
	{
		// The receiver comes from slot 1 and is cast directly, so a null result reaches the check
		// below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGuildFight obj = (NContainerGuildFight)o;

		// The null case reports an error whose text depends on the Lua type in slot 1. A table is
		// reported as an unknown member name, and any other type as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name musicSource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index musicSource on a nil value");
			}
		}

		// The cast to UnityEngine.Object selects the Push overload that handles Unity objects.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.musicSource);
		return 1;
	}

	/// <summary>
	/// The static getter reads nothing from the stack and pushes the current
	/// NContainerGuildFight.Instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, NContainerGuildFight.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_musicSource(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerGuildFight obj = (NContainerGuildFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name musicSource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index musicSource on a nil value");
			}
		}

		// The new value is read from slot 3, skipping slot 2, and must be an AudioSource.
		obj.musicSource = (UnityEngine.AudioSource)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioSource));
		return 0;
	}

	/// <summary>
	/// Expects exactly two slots, the receiver and a string, and hands the bool result of PlayMusic
	/// back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayMusic(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.PlayMusic(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckAndSetEventId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		// GetNumber gives a Lua number, and the int cast drops any fraction: 4.9 becomes 4 and
		// -4.9 becomes -4.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.CheckAndSetEventId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only the receiver and returns 0 because the C# method is void, so nothing is left on
	/// the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FinishFight(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		obj.FinishFight();
		return 0;
	}

	/// <summary>
	/// Like FinishFight, this takes only the receiver and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuildBattleCurrentEvent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		obj.GetGuildBattleCurrentEvent();
		return 0;
	}

	/// <summary>
	/// The Response bindings share one shape. An int comes from slot 2, a protocol message is read
	/// from the last slot with GetNetObject and cast to the expected event type, and the bool
	/// result is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResponseGuildBattleFightEvent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.GuildBattleEventFight arg1 = (com.norbelio.common.proto.client.GuildBattleEventFight)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattleEventFight));
		bool o = obj.ResponseGuildBattleFightEvent(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResponseGuildBattleMoveArmyEvent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.GuildBattleEventMove arg1 = (com.norbelio.common.proto.client.GuildBattleEventMove)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattleEventMove));
		bool o = obj.ResponseGuildBattleMoveArmyEvent(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The finish binding has no int argument. The message sits in slot 2, and nothing is pushed
	/// because the method is void.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResponseGuildBattleFinishEvent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		com.norbelio.common.proto.client.GuildBattleEventFinish arg0 = (com.norbelio.common.proto.client.GuildBattleEventFinish)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleEventFinish));
		obj.ResponseGuildBattleFinishEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResponseGuildBattleArrangeEvent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.GuildBattleEventArrange arg1 = (com.norbelio.common.proto.client.GuildBattleEventArrange)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattleEventArrange));
		bool o = obj.ResponseGuildBattleArrangeEvent(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResponseGuildBattleRecallEvent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.GuildBattleEventRecallArmy arg1 = (com.norbelio.common.proto.client.GuildBattleEventRecallArmy)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattleEventRecallArmy));
		bool o = obj.ResponseGuildBattleRecallEvent(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs four slots. For example, called with self, 3, 1, msg it gives arg0 = 3, arg1 = 1, and
	/// the GuildBattleEventUseSpeedUpItem from slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResponeGuildBattleUseSpeedUpItem(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		com.norbelio.common.proto.client.GuildBattleEventUseSpeedUpItem arg2 = (com.norbelio.common.proto.client.GuildBattleEventUseSpeedUpItem)LuaScriptMgr.GetNetObject(L, 4, typeof(com.norbelio.common.proto.client.GuildBattleEventUseSpeedUpItem));
		bool o = obj.ResponeGuildBattleUseSpeedUpItem(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes three slots: the receiver, a string and an NRpcParams object. It is void, so it
	/// returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameSocketCloseLocalPush(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NContainerGuildFight obj = (NContainerGuildFight)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NContainerGuildFight");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		NRpcParams arg1 = (NRpcParams)LuaScriptMgr.GetNetObject(L, 3, typeof(NRpcParams));
		obj.GameSocketCloseLocalPush(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Both operands are converted with as, so any value that is not a UnityEngine.Object becomes
	/// null. Unity's overloaded == then compares them, and it also treats a destroyed object as
	/// equal to null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
