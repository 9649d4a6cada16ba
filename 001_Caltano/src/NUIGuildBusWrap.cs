/*
 * Exposes NUIGuildBus components to Lua scripts through the LuaInterface binding layer. Register
 * builds a table of Lua-callable static functions and a table of field accessors, then hands both
 * to LuaScriptMgr.RegisterLib under the Lua name NUIGuildBus, with MonoBehaviour as the base type.
 * Each method wrapper checks the stack size, reads the receiver from Lua stack slot 1 and its
 * arguments from the following slots, and forwards them to the same-named NUIGuildBus method. It
 * then pushes any result and returns how many values it pushed. Field accessors instead fetch the
 * receiver without the type-checked self lookup and raise their own error text when it is missing.
 */
using System;
using LuaInterface;

public class NUIGuildBusWrap 
{
	/// <summary>
	/// The string in each LuaMethod is the name scripts call. "New" is bound to a function that
	/// only raises an error, and "__eq" installs Lua_Eq as the equality metamethod for wrapped
	/// buses.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] funcs = new LuaMethod[]
		{
			new LuaMethod("SetChildVisible", SetChildVisible), 
			new LuaMethod("IsChildVisible", IsChildVisible), 
			new LuaMethod("SetBusInfo", SetBusInfo), 
			new LuaMethod("GetBusInfo", GetBusInfo), 
			new LuaMethod("StopMoving", StopMoving), 
			new LuaMethod("Anchor", Anchor), 
			new LuaMethod("MoveTo", MoveTo), 
			new LuaMethod("ClientMoveTo", ClientMoveTo), 
			new LuaMethod("MoveToOffset", MoveToOffset), 
			new LuaMethod("MoveBias", MoveBias), 
			new LuaMethod("OnBusMove", OnBusMove), 
			new LuaMethod("OnBusBoard", OnBusBoard), 
			new LuaMethod("PostArriveFortMsg", PostArriveFortMsg), 
			new LuaMethod("SetBusOffset", SetBusOffset), 
			new LuaMethod("GetRoad", GetRoad), 
			new LuaMethod("UpdateRoadMesh", UpdateRoadMesh), 
			new LuaMethod("CreateRoad", CreateRoad), 
			new LuaMethod("DrawRoadToTarget", DrawRoadToTarget), 
			new LuaMethod("DrawRoadFromOrigin", DrawRoadFromOrigin), 
			new LuaMethod("DrawRoadNothing", DrawRoadNothing), 
			new LuaMethod("New", _CreateNUIGuildBus), 
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each LuaField pairs a getter and a setter under one Lua name. Renaming a field on
		// NUIGuildBus means changing both the string here and the member access inside the
		// matching accessor bodies.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("busIcon", get_busIcon, set_busIcon),
			new LuaField("nameLabel", get_nameLabel, set_nameLabel),
			new LuaField("childRoot", get_childRoot, set_childRoot),
			new LuaField("StopStop", get_StopStop, set_StopStop),
		};

		LuaScriptMgr.RegisterLib(L, "NUIGuildBus", typeof(NUIGuildBus), funcs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Scripts calling NUIGuildBus.New get a Lua error instead of an instance. luaL_error raises
	/// that error, so the return 0 below is not reached on the normal path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNUIGuildBus(System.IntPtr L)
	{
		LuaDLL.luaL_error(L, "NUIGuildBus class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(NUIGuildBus);

	/// <summary>
	/// Pushes the System.Type of NUIGuildBus and returns 1, the count of values left for Lua. Like
	/// every wrapper here, it carries MonoPInvokeCallback so that native Lua code can call it on
	/// ahead-of-time compiled platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The receiver in slot 1 is cast directly. An object of another class throws
	/// InvalidCastException, while nil yields null and takes the error branch. In that branch, a
	/// table in slot 1 gets the "unknown member name" message and any other type gets the nil-index
	/// message. The other three getters follow the same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_busIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildBus obj = (NUIGuildBus)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name busIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index busIcon on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.busIcon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nameLabel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildBus obj = (NUIGuildBus)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nameLabel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nameLabel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.nameLabel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childRoot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildBus obj = (NUIGuildBus)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childRoot on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.childRoot);
		return 1;
	}

	/// <summary>
	/// StopStop is pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StopStop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildBus obj = (NUIGuildBus)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StopStop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StopStop on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StopStop);
		return 1;
	}

	/// <summary>
	/// Setters skip slot 2, which holds the field name, and read the new value from slot 3.
	/// GetUnityObject converts that value to a UISprite before it is assigned. Null receivers are
	/// handled as in the getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_busIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildBus obj = (NUIGuildBus)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name busIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index busIcon on a nil value");
			}
		}

		obj.busIcon = (UISprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISprite));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nameLabel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildBus obj = (NUIGuildBus)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nameLabel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nameLabel on a nil value");
			}
		}

		obj.nameLabel = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childRoot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildBus obj = (NUIGuildBus)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childRoot on a nil value");
			}
		}

		// The value in slot 3 is converted to a GameObject before it replaces childRoot.
		obj.childRoot = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StopStop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildBus obj = (NUIGuildBus)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StopStop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StopStop on a nil value");
			}
		}

		// GetBoolean converts the Lua value in slot 3 into the C# bool stored in StopStop.
		obj.StopStop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// CheckArgsCount(L, 2) requires the receiver plus one argument. GetUnityObjectSelf reads the
	/// receiver from slot 1 and is given the class name for its error reporting.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildVisible(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetChildVisible(arg0);
		return 0;
	}

	/// <summary>
	/// The C# bool result is pushed, so the function returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsChildVisible(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		System.Boolean o = obj.IsChildVisible();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBusInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		// GuildBusInfo is fetched with GetNetObject, the lookup for plain .NET objects, rather
		// than GetUnityObject.
		GuildBusInfo arg0 = (GuildBusInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(GuildBusInfo));
		obj.SetBusInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBusInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		GuildBusInfo o = obj.GetBusInfo();
		// The result is pushed with PushObject as a general object and counted as one return
		// value.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopMoving(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		obj.StopMoving();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Anchor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		NUIFortItem arg0 = (NUIFortItem)LuaScriptMgr.GetUnityObject(L, 2, typeof(NUIFortItem));
		obj.Anchor(arg0);
		return 0;
	}

	/// <summary>
	/// Lua numbers arrive as double and are narrowed to float for the speed or duration argument of
	/// MoveTo. For example, 2 stays 2.0f.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		NUIFortItem arg0 = (NUIFortItem)LuaScriptMgr.GetUnityObject(L, 2, typeof(NUIFortItem));
		System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.MoveTo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClientMoveTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		NUIFortItem arg0 = (NUIFortItem)LuaScriptMgr.GetUnityObject(L, 2, typeof(NUIFortItem));
		System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.ClientMoveTo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToOffset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		// The target offset is read from slot 2 as a Vector3, and the float from slot 3 follows as
		// in MoveTo.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.MoveToOffset(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveBias(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.MoveBias(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBusMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		obj.OnBusMove();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBusBoard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		obj.OnBusBoard();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PostArriveFortMsg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		obj.PostArriveFortMsg();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBusOffset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.SetBusOffset(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		// The NUIFortRoad returned by GetRoad is pushed as is, so Lua receives whatever reference
		// the bus holds.
		NUIFortRoad o = obj.GetRoad();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateRoadMesh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		obj.UpdateRoadMesh();
		return 0;
	}

	/// <summary>
	/// Requires four stack values: the receiver, two Transforms and a number. The (int) cast
	/// truncates toward zero, so 2.9 from Lua becomes 2 and -1.5 becomes -1. The created
	/// NUIFortRoad is pushed, giving one return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateRoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		NUIFortRoad o = obj.CreateRoad(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawRoadToTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		obj.DrawRoadToTarget();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawRoadFromOrigin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		obj.DrawRoadFromOrigin();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawRoadNothing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildBus obj = (NUIGuildBus)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildBus");
		obj.DrawRoadNothing();
		return 0;
	}

	/// <summary>
	/// Backs the __eq metamethod. Both operands are converted with as, so any value that is not a
	/// UnityEngine.Object becomes null. The comparison then uses UnityEngine.Object's overloaded
	/// ==, under which a destroyed object compares equal to null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
