/*
 * Registers NFunctionInfo for Lua under NDataElement, with a parameterless New, GetClassType and
 * four properties that have no setter. Each getter takes the object from stack index 1, reports a
 * Lua error when it is null, then pushes the member's value.
 */
using System;
using LuaInterface;

public class NFunctionInfoWrap
{
	public NFunctionInfoWrap()
	{

	}
	/// <summary>
	/// Type returned by GetClassType.
	/// </summary>
	static Type classType = typeof(NFunctionInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNFunctionInfo),
			new LuaMethod("GetClassType", GetClassType),
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("FunctionId", get_FunctionId, null),
			new LuaField("RankLimit", get_RankLimit, null),
			new LuaField("LevelLimit", get_LevelLimit, null),
			new LuaField("FunctionName", get_FunctionName, null),
		};

		LuaScriptMgr.RegisterLib(L, "NFunctionInfo", typeof(NFunctionInfo), regs, fields, typeof(NDataElement));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNFunctionInfo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts only zero arguments; with any argument it reports a Lua error rather than
		// building an object.
		if (count == 0)
		{
			NFunctionInfo obj = new NFunctionInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NFunctionInfo.New");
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
	static int get_FunctionId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NFunctionInfo obj = (NFunctionInfo)o;

		// GetLuaObject gave null. A table at index 1 is treated as a lookup of a member the type
		// lacks, and any other value as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FunctionId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FunctionId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FunctionId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RankLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NFunctionInfo obj = (NFunctionInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RankLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RankLimit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.RankLimit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LevelLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NFunctionInfo obj = (NFunctionInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LevelLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LevelLimit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.LevelLimit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FunctionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NFunctionInfo obj = (NFunctionInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FunctionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FunctionName on a nil value");
			}
		}

		// FunctionName goes through the same null check as the numeric fields before its value is
		// pushed.
		LuaScriptMgr.Push(L, obj.FunctionName);
		return 1;
	}
}
