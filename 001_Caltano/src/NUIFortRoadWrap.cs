/*
 * Exposes a NUIFortRoad component to Lua scripts through the LuaInterface binding layer. Register
 * builds a table of Lua-callable static functions plus one Length property and registers them as
 * the library "NUIFortRoad", with MonoBehaviour as the base type. Each callback reads its
 * arguments from the Lua stack L, where index 1 holds the component itself. It then forwards the
 * call to the component, pushes any result back, and returns how many values it pushed. Lua
 * scripts cannot construct the component, because New raises an error instead.
 */
using LuaInterface;

public class NUIFortRoadWrap
{
	public static void Register(System.IntPtr L)
	{
		// The names here are the keys that Lua code calls on. "__eq" is the Lua equality
		// metamethod, so == between two wrapped objects runs Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetLeftPoint", GetLeftPoint),
			new LuaMethod("GetRightPoint", GetRightPoint),
			new LuaMethod("SetRoadInfo", SetRoadInfo),
			new LuaMethod("GetRoadInfo", GetRoadInfo),
			new LuaMethod("DrawRoad", DrawRoad),
			new LuaMethod("SetRoadVisible", SetRoadVisible),
			new LuaMethod("SetMaterial", SetMaterial),
			new LuaMethod("SetDepthOffset", SetDepthOffset),
			new LuaMethod("UpdateRoadMesh", UpdateRoadMesh),
			new LuaMethod("UpdateRoadMeshWithDepth", UpdateRoadMeshWithDepth),
			new LuaMethod("New", _CreateNUIFortRoad),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq",Lua_Eq),
		};

		// Length is reached from Lua as a plain field, so reads and writes go through get_Length
		// and set_Length rather than method calls.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Length", get_Length, set_Length),
		};

		LuaScriptMgr.RegisterLib(L, "NUIFortRoad", typeof(NUIFortRoad), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNUIFortRoad(System.IntPtr L)
	{
		// luaL_error raises a Lua error and unwinds the stack, so the return below is not reached
		// when the error is raised.
		LuaDLL.luaL_error(L, "NUIFortRoad class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Computed once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static System.Type classType = typeof(NUIFortRoad);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Length(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoad self = (NUIFortRoad)o;
		// A nil receiver gives null here. The message differs depending on whether index 1 was a
		// Lua table or something else, such as nil. luaL_error does not return, so self is never
		// dereferenced while null.
		if (self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Length");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Length on a nil value");
			}
		}
		LuaScriptMgr.Push(L, self.Length);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Length(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoad self = (NUIFortRoad)o;
		if (self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Length");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Length on a nil value");
			}
		}
		// The new value is taken from stack index 3, after the object at index 1; index 2 is not
		// read. The Lua number is narrowed to float.
		self.Length = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLeftPoint(System.IntPtr L)
	{
		// Only the receiver is expected. GetUnityObjectSelf fetches it from index 1 as the call
		// target.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
		UnityEngine.Transform o = obj.GetLeftPoint();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRightPoint(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
		UnityEngine.Transform o = obj.GetRightPoint();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRoadInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
		// NGuildRoadInfo is fetched with GetNetObject as a plain .NET object, not a Unity object,
		// matching PushObject in GetRoadInfo.
		NGuildRoadInfo arg0 = (NGuildRoadInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(NGuildRoadInfo));
		obj.SetRoadInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRoadInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
		NGuildRoadInfo o = obj.GetRoadInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DrawRoad(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		// Lua numbers arrive as double, and the cast truncates toward zero, so 2.9 becomes 2.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.DrawRoad(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRoadVisible(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetRoadVisible(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMaterial(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
		UnityEngine.Material arg0 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetMaterial(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDepthOffset(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetDepthOffset(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateRoadMesh(System.IntPtr L)
	{
		// The overload is chosen by stack size alone. A count of 1 is just the receiver, so the
		// parameterless version runs. A count of 3 is the receiver plus two Transforms. A count of
		// 2, for example, falls through to the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
			obj.UpdateRoadMesh();
			return 0;
		}
		else if (count == 3)
		{
			NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
			obj.UpdateRoadMesh(arg0,arg1);
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: NUIFortRoad.UpdateRoadMesh");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateRoadMeshWithDepth(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoad obj = (NUIFortRoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoad");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateRoadMeshWithDepth(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Using as turns non-Unity values into null instead of throwing. The comparison below uses
		// UnityEngine.Object's == operator, so two nils compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
