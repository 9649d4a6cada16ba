/*
 * Binds the NDataPackage base class to Lua. Register publishes six data methods and two callback
 * fields with object as the base type, and subclass bindings such as NDataOperActivityPackageWrap
 * name this class as their base. Scripts cannot construct it directly, because New always raises
 * an error. The callback setters, GetData and LoadData all accept either a .NET delegate or a Lua
 * function. A Lua function is wrapped in a C# lambda that calls it with no arguments, so C# code
 * can invoke script callbacks through the ordinary delegate types.
 */
using UnityEngine;
using System;
using LuaInterface;

public class NDataPackageWrap
{
	private static Type classType = typeof(NDataPackage);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetData", SetData),
			new LuaMethod("GetData", GetData),
			new LuaMethod("LoadData", LoadData),
			new LuaMethod("ClearData", ClearData),
			new LuaMethod("SetStaticData", SetStaticData),
			new LuaMethod("GetStaticData", GetStaticData),
			new LuaMethod("New", _CreateNDataPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("m_pDataComplete", get_m_pDataComplete, set_m_pDataComplete),
			new LuaField("m_pStaticDataComplete", get_m_pStaticDataComplete, set_m_pStaticDataComplete),
		};

		LuaScriptMgr.RegisterLib(L, "NDataPackage", typeof(NDataPackage), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataPackage(IntPtr L)
	{
		// Raises a Lua error on every call, whatever the arguments; instances have to come from
		// subclass constructors or be pushed from C#.
		LuaDLL.luaL_error(L, "NDataPackage class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_pDataComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataPackage obj = (NDataPackage)o;

		// Same guard as every accessor here: slot 1 must be a wrapped NDataPackage, and the error
		// text depends on whether it was a table or some other value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pDataComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pDataComplete on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_pDataComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_pStaticDataComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataPackage obj = (NDataPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pStaticDataComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pStaticDataComplete on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_pStaticDataComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_pDataComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataPackage obj = (NDataPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pDataComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pDataComplete on a nil value");
			}
		}

		// Slot 3 holds the assigned value; anything other than a Lua function is converted as a
		// .NET NoParaDelegate object.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.m_pDataComplete = (NDataPackage.NoParaDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(NDataPackage.NoParaDelegate));
		}
		else
		{
			// The lambda captures the Lua function, so the function stays referenced for as long
			// as the field holds the delegate. Each call from C# runs it with no arguments and
			// ignores any results.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.m_pDataComplete = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_pStaticDataComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataPackage obj = (NDataPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pStaticDataComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pStaticDataComplete on a nil value");
			}
		}

		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.m_pStaticDataComplete = (NDataPackage.NoParaDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(NDataPackage.NoParaDelegate));
		}
		else
		{
			// Same wrapping as m_pDataComplete, applied to the static-data completion field.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.m_pStaticDataComplete = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataPackage obj = (NDataPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataPackage");
		// GetVarObject takes slot 2 as whatever value it holds, so the payload is not type-checked
		// here and SetData receives it as object.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataPackage obj = (NDataPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataPackage");
		NDataPackage.NoParaDelegate arg0 = null;
		// Slot 2 is the callback handed to GetData; a Lua function is wrapped in a NoParaDelegate
		// lambda, and any other value is converted as a .NET NoParaDelegate.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 2);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (NDataPackage.NoParaDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(NDataPackage.NoParaDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>
			{
				func.Call();
			};
		}

		object o = obj.GetData(arg0);
		// The result goes back as a single value through PushVarObject, mirroring how SetData
		// takes its input through GetVarObject.
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataPackage obj = (NDataPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataPackage");
		// Same function-or-delegate handling as GetData, but the target type is Callback rather
		// than NoParaDelegate.
		Callback arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Callback)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>
			{
				func.Call();
			};
		}

		obj.LoadData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearData(IntPtr L)
	{
		// Only the object itself is expected, so calling ClearData with any extra argument fails
		// the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataPackage obj = (NDataPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataPackage");
		obj.ClearData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStaticData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataPackage obj = (NDataPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataPackage");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetStaticData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStaticData(IntPtr L)
	{
		// Unlike GetData, this takes no callback: one slot for the object and one returned value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataPackage obj = (NDataPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataPackage");
		object o = obj.GetStaticData();
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}
}
