/*
 * Exposes a fort-map component to Lua scripts. Register builds a table of method callbacks and a
 * table of field accessors, then hands both to LuaScriptMgr.RegisterLib under the name
 * NUIFortRoot, with MonoBehaviour as the base type. Each callback reads its arguments from the Lua
 * stack, with the component itself in slot 1. It then forwards the call to the matching
 * NUIFortRoot member, pushes any result and returns how many values it pushed. Register must run
 * on a Lua state before scripts can reach any of these entries.
 */
using System;
using LuaInterface;

public class NUIFortRootWrap
{
	public NUIFortRootWrap()
	{}

	/// <summary>
	/// Cached Type pushed by GetClassType; the static initializer builds it once, before the class
	/// is first used.
	/// </summary>
	static Type classType = typeof(NUIFortRoot);

	public static void Register(IntPtr L)
	{
		// The string in each entry is the name scripts call, so renaming one breaks every script
		// that uses the old name. "New" fills the constructor slot and "__eq" is the Lua equality
		// metamethod; the rest map one-to-one to NUIFortRoot methods.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CenterFortPosition", CenterFortPosition),
			new LuaMethod("CenterToBusPosition", CenterToBusPosition),
			new LuaMethod("CenterToPosition", CenterToPosition),
			new LuaMethod("GetMyBus", GetMyBus),
			new LuaMethod("GetBus", GetBus),
			new LuaMethod("GetBusById", GetBusById),
			new LuaMethod("GetBusListAtFort", GetBusListAtFort),
			new LuaMethod("GetAllBusAtFort", GetAllBusAtFort),
			new LuaMethod("GetFirstBusAtPerFort", GetFirstBusAtPerFort),
			new LuaMethod("SetAllFortClientInfo", SetAllFortClientInfo),
			new LuaMethod("SetAllFortServerInfo", SetAllFortServerInfo),
			new LuaMethod("RefreshAllBusInfo", RefreshAllBusInfo),
			new LuaMethod("SetAllRoadVisible", SetAllRoadVisible),
			new LuaMethod("SetBackGroundVisible", SetBackGroundVisible),
			new LuaMethod("GetFortItemById", GetFortItemById),
			new LuaMethod("CreateAllBusItem", CreateAllBusItem),
			new LuaMethod("CreateBusItem", CreateBusItem),
			new LuaMethod("StopMyBus", StopMyBus),
			new LuaMethod("FindRoad", FindRoad),
			new LuaMethod("UpdateRoadMesh", UpdateRoadMesh),
			new LuaMethod("CreateRoad", CreateRoad),
			new LuaMethod("New", _CreateNUIFortRoot),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter, so scripts read and assign these six members as
		// if they were plain table fields. An assignment writes straight into the component's
		// field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("fortList", get_fortList, set_fortList),
			new LuaField("roadList", get_roadList, set_roadList),
			new LuaField("busList", get_busList, set_busList),
			new LuaField("roadMaterial", get_roadMaterial, set_roadMaterial),
			new LuaField("toTargetSelfMaterial", get_toTargetSelfMaterial, set_toTargetSelfMaterial),
			new LuaField("toTargetAnemyMaterial", get_toTargetAnemyMaterial, set_toTargetAnemyMaterial),
		};

		LuaScriptMgr.RegisterLib(L, "NUIFortRoot", typeof(NUIFortRoot), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNUIFortRoot(IntPtr L)
	{
		// Scripts cannot construct this type, because the call raises a Lua error. Instances have
		// to come from objects that already exist on the C# side, since a Unity component is not
		// created with new.
		LuaDLL.luaL_error(L, "NUIFortRoot class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes one value, the cached Type, whatever arguments were given.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fortList(IntPtr L)
	{
		// Slot 1 holds the object whose field is being read; self is null when that slot yields no
		// object.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			// The error text depends on what slot 1 is. A plain Lua table means the script asked
			// for a member this object lacks; anything else, such as nil, means it indexed a nil
			// value. Every getter and setter below repeats this check with its own member name in
			// the message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fortList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fortList on a nil value");
			}
		}

		// Pushes the GameObject as the single result, which is why the getter returns 1.
		LuaScriptMgr.Push(L, self.fortList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roadList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name roadList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index roadList on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.roadList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_busList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name busList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index busList on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.busList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roadMaterial(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name roadMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index roadMaterial on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.roadMaterial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_toTargetSelfMaterial(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name toTargetSelfMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index toTargetSelfMaterial on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.toTargetSelfMaterial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_toTargetAnemyMaterial(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name toTargetAnemyMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index toTargetAnemyMaterial on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.toTargetAnemyMaterial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fortList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fortList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fortList on a nil value");
			}
		}

		// The assigned value is read from stack slot 3, after the object in slot 1 and the member
		// name in slot 2. GetUnityObject is asked for a GameObject so the result can be cast
		// directly.
		self.fortList = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_roadList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name roadList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index roadList on a nil value");
			}
		}

		self.roadList = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_busList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name busList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index busList on a nil value");
			}
		}

		self.busList = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_roadMaterial(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name roadMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index roadMaterial on a nil value");
			}
		}

		// Reads slot 3 the same way as the GameObject setters, but converts it as a Material.
		// Material is the field type for roadMaterial and for both target materials.
		self.roadMaterial = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_toTargetSelfMaterial(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name toTargetSelfMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index toTargetSelfMaterial on a nil value");
			}
		}

		self.toTargetSelfMaterial = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_toTargetAnemyMaterial(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NUIFortRoot self = (NUIFortRoot)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name toTargetAnemyMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index toTargetAnemyMaterial on a nil value");
			}
		}

		self.toTargetAnemyMaterial = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CenterFortPosition(IntPtr L)
	{
		// The count includes the receiver, so a call written obj:CenterFortPosition(id) supplies
		// exactly 2 values. Any other count is rejected before anything is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Every method callback fetches its receiver from slot 1 this way before reading its own
		// arguments.
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		// Lua numbers arrive as doubles and the cast drops the fraction toward zero, so 3.7
		// becomes 3 and -3.7 becomes -3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.CenterFortPosition(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CenterToBusPosition(IntPtr L)
	{
		// Three values are expected: the receiver and two integers, read in order from slots 2 and
		// 3 and passed positionally.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.CenterToBusPosition(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CenterToPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		// GetVector3 turns the value in slot 2 into the target position.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.CenterToPosition(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMyBus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		NUIGuildBus o = obj.GetMyBus();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		// Protocol message objects are not Unity objects. They are fetched with GetNetObject and
		// the requested type instead of GetUnityObject.
		com.norbelio.common.proto.client.UniqueUserInfo arg0 = (com.norbelio.common.proto.client.UniqueUserInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.UniqueUserInfo));
		NUIGuildBus o = obj.GetBus(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBusById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		// The first id is cast to long rather than int, so whole values past the int range keep
		// their size after conversion from the Lua double.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		NUIGuildBus o = obj.GetBusById(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBusListAtFort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NUIGuildBus[] o = obj.GetBusListAtFort(arg0);
		// PushArray sends the whole array back as one Lua value, so the callback reports a single
		// result.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllBusAtFort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		NUIGuildBus[] o = obj.GetAllBusAtFort();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFirstBusAtPerFort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		NUIGuildBus[] o = obj.GetFirstBusAtPerFort();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllFortClientInfo(IntPtr L)
	{
		// Only the receiver is passed here. SetAllFortClientInfo, SetAllFortServerInfo and
		// RefreshAllBusInfo are forwarded unchanged with nothing pushed back, so each of them
		// returns 0.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		obj.SetAllFortClientInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllFortServerInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		obj.SetAllFortServerInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshAllBusInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		obj.RefreshAllBusInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllRoadVisible(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		// GetBoolean reads the visibility flag from slot 2; SetBackGroundVisible below reads its
		// flag the same way.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetAllRoadVisible(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBackGroundVisible(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetBackGroundVisible(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFortItemById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Pushes the fort item found for the integer id as the single result.
		NUIFortItem o = obj.GetFortItemById(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateAllBusItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		// The whole position message is passed through to CreateAllBusItem, and nothing is
		// returned to Lua.
		com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo arg0 = (com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo));
		obj.CreateAllBusItem(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateBusItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		com.norbelio.common.proto.client.GuildBattlePlayerPosition arg0 = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattlePlayerPosition));
		// Pushes the bus that CreateBusItem returns, unlike CreateAllBusItem, which pushes
		// nothing.
		NUIGuildBus o = obj.CreateBusItem(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopMyBus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		obj.StopMyBus();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindRoad(IntPtr L)
	{
		// FindRoad has two C# overloads. The callback counts the stack values and tests their
		// types to pick one, instead of using CheckArgsCount.
		int count = LuaDLL.lua_gettop(L);

		// The string pair is tested first. A call that passes two Transforms fails this check and
		// falls through to the next branch.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(NUIFortRoot), typeof(System.String), typeof(System.String)))
		{
			NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			string arg1 = LuaScriptMgr.GetString(L, 3);
			UnityEngine.Transform o = obj.FindRoad(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(NUIFortRoot), typeof(UnityEngine.Transform), typeof(UnityEngine.Transform)))
		{
			NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
			// CheckTypes has already confirmed the types, so the slot values are cast directly
			// from GetLuaObject.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 2);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 3);
			UnityEngine.Transform o = obj.FindRoad(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Reached for any count other than 3, or for argument types that match neither
			// overload.
			LuaDLL.luaL_error(L, "invalid arguments to method: NUIFortRoot.FindRoad");
		}

		// Reached only after the error branch; both matching branches return 1.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateRoadMesh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		obj.UpdateRoadMesh();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateRoad(IntPtr L)
	{
		// Five values are expected: the receiver, three Transforms in slots 2 to 4 and an int in
		// slot 5. They are passed positionally to CreateRoad, and its NUIFortRoad result is pushed
		// back.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NUIFortRoot obj = (NUIFortRoot)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortRoot");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.Transform));
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		NUIFortRoad o = obj.CreateRoad(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn anything that is not a UnityEngine.Object into null, so two such
		// values compare equal. The comparison then uses UnityEngine.Object's == operator, under
		// which a destroyed object also equals null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
