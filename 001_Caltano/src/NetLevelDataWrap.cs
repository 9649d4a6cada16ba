/*
 * Exposes the protobuf message LevelData to Lua as the read-only library NetLevelData. Register
 * binds four methods and ten getter-only fields, and must run on a Lua state before scripts use
 * that name. Each callback reads the Lua stack at L, pushes its result and returns the count
 * pushed. It has no repeated field and so no indexed accessor. Scripts cannot construct LevelData,
 * because "New" only raises an error.
 */
using System;
using LuaInterface;
public class NetLevelDataWrap
{
	public NetLevelDataWrap()
	{
	}
	/// <summary>
	/// Type object pushed by GetClassType, resolved once when the class is initialised.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.LevelData);
	/// <summary>
	/// Registers the bindings on the given state; all callbacks are static, so nothing is kept per
	/// state here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", new LuaCSFunction(NetLevelDataWrap.GetHashCode)),
			new LuaMethod("Equals", new LuaCSFunction(NetLevelDataWrap.Equals)),
			new LuaMethod("New", new LuaCSFunction(NetLevelDataWrap._CreateNetLevelData)),
			new LuaMethod("GetClassType", new LuaCSFunction(NetLevelDataWrap.GetClassType))
		};
		// Setters are null, so every field is read-only from Lua. Each value has a Has companion
		// carrying protobuf presence, so a script can tell an unset Star from a stored one.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("HasLevelId", new LuaCSFunction(NetLevelDataWrap.get_HasLevelId), null),
			new LuaField("LevelId", new LuaCSFunction(NetLevelDataWrap.get_LevelId), null),
			new LuaField("HasStar", new LuaCSFunction(NetLevelDataWrap.get_HasStar), null),
			new LuaField("Star", new LuaCSFunction(NetLevelDataWrap.get_Star), null),
			new LuaField("HasDailyCount", new LuaCSFunction(NetLevelDataWrap.get_HasDailyCount), null),
			new LuaField("DailyCount", new LuaCSFunction(NetLevelDataWrap.get_DailyCount), null),
			new LuaField("HasDailyBuyCount", new LuaCSFunction(NetLevelDataWrap.get_HasDailyBuyCount), null),
			new LuaField("DailyBuyCount", new LuaCSFunction(NetLevelDataWrap.get_DailyBuyCount), null),
			new LuaField("HasRewardedChapter", new LuaCSFunction(NetLevelDataWrap.get_HasRewardedChapter), null),
			new LuaField("RewardedChapter", new LuaCSFunction(NetLevelDataWrap.get_RewardedChapter), null)
		};
		// Registers under NetLevelData with the generic GeneratedMessageLite base as the parent
		// type.
		LuaScriptMgr.RegisterLib(L, "NetLevelData", typeof(com.norbelio.common.proto.client.LevelData), array, array2, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.LevelData, com.norbelio.common.proto.client.LevelData.Builder>));
	}
	/// <summary>
	/// Any call to NetLevelData.New raises a Lua error; the 0 means no results were pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNetLevelData(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.LevelData class does not have a constructor function");
		return 0;
	}
	/// <summary>
	/// Pushes the cached Type as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	/// <summary>
	/// Shared getter shape: slot 1 must hold a LevelData. A non-null object of another type fails
	/// the direct cast with InvalidCastException. A null result leads to one of two Lua errors
	/// instead of a value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasLevelId(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)luaObject;
		if (levelData == null)
		{
			// A table in slot 1 is a Lua table that lacks the member, so the error names the
			// member. Anything else, nil included, is reported as indexing nil.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasLevelId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasLevelId on a nil value");
			}
		}
		// Pushes the presence flag as a Lua boolean.
		LuaScriptMgr.Push(L, levelData.HasLevelId);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LevelId(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)luaObject;
		if (levelData == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LevelId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LevelId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, levelData.LevelId);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasStar(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)luaObject;
		if (levelData == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasStar");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasStar on a nil value");
			}
		}
		LuaScriptMgr.Push(L, levelData.HasStar);
		return 1;
	}
	/// <summary>
	/// Pushes Star as stored, with no range check on the way to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Star(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)luaObject;
		if (levelData == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Star");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Star on a nil value");
			}
		}
		LuaScriptMgr.Push(L, levelData.Star);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasDailyCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)luaObject;
		if (levelData == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasDailyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDailyCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, levelData.HasDailyCount);
		return 1;
	}
	/// <summary>
	/// DailyCount and DailyBuyCount are separate counters; this wrapper does no arithmetic between
	/// them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DailyCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)luaObject;
		if (levelData == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DailyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DailyCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, levelData.DailyCount);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasDailyBuyCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)luaObject;
		if (levelData == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasDailyBuyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDailyBuyCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, levelData.HasDailyBuyCount);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DailyBuyCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)luaObject;
		if (levelData == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DailyBuyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DailyBuyCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, levelData.DailyBuyCount);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasRewardedChapter(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)luaObject;
		if (levelData == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasRewardedChapter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasRewardedChapter on a nil value");
			}
		}
		LuaScriptMgr.Push(L, levelData.HasRewardedChapter);
		return 1;
	}
	/// <summary>
	/// Pushes RewardedChapter unchanged; HasRewardedChapter shows whether it was set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RewardedChapter(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)luaObject;
		if (levelData == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RewardedChapter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RewardedChapter on a nil value");
			}
		}
		LuaScriptMgr.Push(L, levelData.RewardedChapter);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHashCode(IntPtr L)
	{
		// Exactly one argument, self, checked against the LevelData type name.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.LevelData levelData = (com.norbelio.common.proto.client.LevelData)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.LevelData");
		int hashCode = levelData.GetHashCode();
		LuaScriptMgr.Push(L, hashCode);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `as` turns nil or a non-LevelData value into null rather than throwing.
		com.norbelio.common.proto.client.LevelData levelData = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.LevelData;
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		bool flag;
		if (levelData != null)
		{
			// Delegates to LevelData.Equals with whatever is in slot 2.
			flag = levelData.Equals(varObject);
		}
		else
		{
			// A missing self is equal only to a missing second argument: nil with nil gives true,
			// and nil with a LevelData gives false.
			flag = (varObject == null);
		}
		LuaScriptMgr.Push(L, flag);
		return 1;
	}
}
