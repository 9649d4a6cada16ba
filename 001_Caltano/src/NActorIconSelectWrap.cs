/*
 * Exposes NActorIconSelect components to Lua scripts. Register builds one table of Lua-callable
 * methods and one of field getter and setter pairs, then hands both to LuaScriptMgr.RegisterLib
 * under the name NActorIconSelect, with NActorIcon as the base type. Each callback reads its
 * arguments from the Lua stack L and converts them through LuaScriptMgr. It then calls or reads
 * the matching member of the component, pushes any result, and returns how many values it pushed.
 * Field accessors expect the target object in slot 1, and setters expect the new value in slot 3.
 * Method wrappers check the argument count first, counting the object itself. The only shared
 * state is the cached classType.
 */
using LuaInterface;

/// <summary>
/// Static-only: no callback keeps per-call state, so each works solely from the Lua stack it is
/// given and the one cached type below.
/// </summary>
public class NActorIconSelectWrap
{
	/// <summary>
	/// Computed once and returned by GetClassType, so every call from Lua receives the same
	/// System.Type instance.
	/// </summary>
	private static System.Type classType = typeof(NActorIconSelect);

	/// <summary>
	/// Must run against a live Lua state before any script touches NActorIconSelect. The string
	/// keys in both arrays are the names scripts see, so renaming a key breaks Lua callers even
	/// though the C# members stay the same.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each entry binds a Lua-visible name to a static callback in this class. New maps to a
		// callback that only raises an error, and __eq installs the equality metamethod, so == in
		// Lua goes through Lua_Eq.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetPower", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.SetPower)),
			new LuaMethod("StartMove", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.StartMove)),
			new LuaMethod("ResetState", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.ResetState)),
			new LuaMethod("SetSelect", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.SetSelect)),
			new LuaMethod("IsDead", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.IsDead)),
			new LuaMethod("SetDead", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.SetDead)),
			new LuaMethod("IsFreeze", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.IsFreeze)),
			new LuaMethod("SetFreezeState", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.SetFreezeState)),
			new LuaMethod("IsForbidden", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.IsForbidden)),
			new LuaMethod("SetForbiddenState", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.SetForbiddenState)),
			new LuaMethod("IsSelect", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.IsSelect)),
			new LuaMethod("SelectAnimation", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.SelectAnimation)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(NActorIconSelectWrap._CreateNActorIconSelect)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.Lua_Eq))
		};

		// All nineteen names get both a getter and a setter, so every one is readable and writable
		// from Lua. The getter and setter for a name share identical null-target checks and error
		// text, so keep the two in step when editing either.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("select", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_select), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_select)),
			new LuaField("forbiddenSprite", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_forbiddenSprite), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_forbiddenSprite)),
			new LuaField("parent", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_parent), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_parent)),
			new LuaField("bloodSlider", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_bloodSlider), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_bloodSlider)),
			new LuaField("powerSlider", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_powerSlider), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_powerSlider)),
			new LuaField("powerOk", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_powerOk), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_powerOk)),
			new LuaField("widget", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_widget), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_widget)),
			new LuaField("showInfo", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_showInfo), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_showInfo)),
			new LuaField("bgGroup", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_bgGroup), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_bgGroup)),
			new LuaField("labelName", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_labelName), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_labelName)),
			new LuaField("labelGold", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_labelGold), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_labelGold)),
			new LuaField("iceGroup", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_iceGroup), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_iceGroup)),
			new LuaField("iceEffect", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_iceEffect), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_iceEffect)),
			new LuaField("frameGrayShader", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_frameGrayShader), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_frameGrayShader)),
			new LuaField("m_pUIDragScrollView", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_m_pUIDragScrollView), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_m_pUIDragScrollView)),
			new LuaField("m_selectActor", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_m_selectActor), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_m_selectActor)),
			new LuaField("actorId", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_actorId), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_actorId)),
			new LuaField("grayState", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_grayState), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_grayState)),
			new LuaField("actorSlotState", new LuaInterface.LuaCSFunction(NActorIconSelectWrap.get_actorSlotState), new LuaInterface.LuaCSFunction(NActorIconSelectWrap.set_actorSlotState))
		};

		// typeof(NActorIcon) is passed to RegisterLib as the base type. This wrapper itself binds
		// only the methods and fields listed above.
		LuaScriptMgr.RegisterLib(L, "NActorIconSelect", typeof(NActorIconSelect), methods, fields, typeof(NActorIcon));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNActorIconSelect(System.IntPtr L)
	{
		LuaDLL.luaL_error(L, "NActorIconSelect class does not have a constructor function");
		// luaL_error raises a Lua error rather than returning normally, so this return exists only
		// to satisfy the C# signature.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// Reports one result to Lua: the cached System.Type.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_select(System.IntPtr L)
	{
		// On a field read, the index metamethod places the object being indexed in slot 1. A null
		// after the cast means that slot did not hold an NActorIconSelect, and that case is turned
		// into a Lua error below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			// The message depends on what slot 1 holds. A table means a Lua table was indexed with
			// a name it lacks, so it reports an unknown member. Any other type, nil included, gets
			// the nil-index message.
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name select");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index select on a nil value");
			}
		}

		// Reached only with a non-null obj, because both luaL_error branches raise instead of
		// returning. The GameObject reference is pushed and one result is reported.
		LuaScriptMgr.Push(L, obj.select);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_forbiddenSprite(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		// Same two-way error split as get_select: a table in slot 1 gives the unknown-member text,
		// and anything else gives the nil-index text.
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name forbiddenSprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index forbiddenSprite on a nil value");
			}
		}

		// Pushes the GameObject reference stored in the field; Lua sees the object itself, not a
		// copy of its state.
		LuaScriptMgr.Push(L, obj.forbiddenSprite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_parent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name parent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index parent on a nil value");
			}
		}

		// parent is a Transform, so Lua receives the component rather than its GameObject.
		LuaScriptMgr.Push(L, obj.parent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bloodSlider(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bloodSlider");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bloodSlider on a nil value");
			}
		}

		// bloodSlider is a UISlider component, pushed as a single result.
		LuaScriptMgr.Push(L, obj.bloodSlider);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_powerSlider(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name powerSlider");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index powerSlider on a nil value");
			}
		}

		// powerSlider is also a UISlider; scripts reading it get the component reference stored on
		// this icon.
		LuaScriptMgr.Push(L, obj.powerSlider);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_powerOk(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name powerOk");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index powerOk on a nil value");
			}
		}

		// powerOk is held as a GameObject, so Lua receives the whole object rather than a
		// component on it.
		LuaScriptMgr.Push(L, obj.powerOk);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_widget(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name widget");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index widget on a nil value");
			}
		}

		// widget is a UIWidget, and Lua receives that component reference.
		LuaScriptMgr.Push(L, obj.widget);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showInfo(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showInfo on a nil value");
			}
		}

		// showInfo is a bool, so Lua receives true or false rather than an object reference.
		LuaScriptMgr.Push(L, obj.showInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bgGroup(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bgGroup");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bgGroup on a nil value");
			}
		}

		// bgGroup is a GameObject reference.
		LuaScriptMgr.Push(L, obj.bgGroup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_labelName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name labelName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index labelName on a nil value");
			}
		}

		// labelName is a UILabel component; only the reference crosses into Lua, not its text.
		LuaScriptMgr.Push(L, obj.labelName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_labelGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name labelGold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index labelGold on a nil value");
			}
		}

		// labelGold is a UILabel, handled exactly like labelName.
		LuaScriptMgr.Push(L, obj.labelGold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iceGroup(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iceGroup");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iceGroup on a nil value");
			}
		}

		// iceGroup is a GameObject reference.
		LuaScriptMgr.Push(L, obj.iceGroup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iceEffect(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iceEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iceEffect on a nil value");
			}
		}

		// iceEffect is a ParticleSystem component reference.
		LuaScriptMgr.Push(L, obj.iceEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_frameGrayShader(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name frameGrayShader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index frameGrayShader on a nil value");
			}
		}

		// frameGrayShader is an NEventShader reference.
		LuaScriptMgr.Push(L, obj.frameGrayShader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_pUIDragScrollView(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pUIDragScrollView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pUIDragScrollView on a nil value");
			}
		}

		// m_pUIDragScrollView is a UIDragScrollView component reference.
		LuaScriptMgr.Push(L, obj.m_pUIDragScrollView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_selectActor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_selectActor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_selectActor on a nil value");
			}
		}

		// m_selectActor is a UISelectActor reference.
		LuaScriptMgr.Push(L, obj.m_selectActor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_actorId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actorId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actorId on a nil value");
			}
		}

		// actorId is an int and reaches Lua as a number.
		LuaScriptMgr.Push(L, obj.actorId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_grayState(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name grayState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index grayState on a nil value");
			}
		}

		// grayState is an int and reaches Lua as a number. Its setter truncates fractional input,
		// so reading back can differ from what was written.
		LuaScriptMgr.Push(L, obj.grayState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_actorSlotState(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actorSlotState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actorSlotState on a nil value");
			}
		}

		// actorSlotState is an int, handled like grayState.
		LuaScriptMgr.Push(L, obj.actorSlotState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_select(System.IntPtr L)
	{
		// For an assignment, the newindex metamethod passes object, key and value, so the target
		// is in slot 1 and the value in slot 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name select");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index select on a nil value");
			}
		}

		// GetUnityObject converts slot 3 to a GameObject before assignment. Nothing is pushed, so
		// the setter returns zero results.
		obj.select = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_forbiddenSprite(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name forbiddenSprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index forbiddenSprite on a nil value");
			}
		}

		// Same slot-3 conversion to GameObject as set_select; the old reference is simply
		// replaced.
		obj.forbiddenSprite = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_parent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name parent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index parent on a nil value");
			}
		}

		// The value must convert to a Transform, not a GameObject, matching the field type read by
		// get_parent.
		obj.parent = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bloodSlider(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bloodSlider");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bloodSlider on a nil value");
			}
		}

		// Converted as a UISlider, the same type get_bloodSlider pushes back.
		obj.bloodSlider = (UISlider)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISlider));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_powerSlider(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name powerSlider");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index powerSlider on a nil value");
			}
		}

		// Converted as a UISlider like bloodSlider.
		obj.powerSlider = (UISlider)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISlider));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_powerOk(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name powerOk");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index powerOk on a nil value");
			}
		}

		// Converted as a GameObject.
		obj.powerOk = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_widget(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name widget");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index widget on a nil value");
			}
		}

		// Converted as a UIWidget.
		obj.widget = (UIWidget)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIWidget));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showInfo(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showInfo on a nil value");
			}
		}

		// showInfo takes a Lua boolean read through GetBoolean rather than an object conversion,
		// unlike the reference-typed fields.
		obj.showInfo = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bgGroup(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bgGroup");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bgGroup on a nil value");
			}
		}

		// Converted as a GameObject.
		obj.bgGroup = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_labelName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name labelName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index labelName on a nil value");
			}
		}

		// Converted as a UILabel; assigning swaps the label reference and does not change any
		// label text.
		obj.labelName = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_labelGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name labelGold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index labelGold on a nil value");
			}
		}

		// Converted as a UILabel, as for labelName.
		obj.labelGold = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iceGroup(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iceGroup");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iceGroup on a nil value");
			}
		}

		// Converted as a GameObject.
		obj.iceGroup = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iceEffect(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iceEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iceEffect on a nil value");
			}
		}

		// Converted as a ParticleSystem, matching get_iceEffect.
		obj.iceEffect = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.ParticleSystem));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_frameGrayShader(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name frameGrayShader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index frameGrayShader on a nil value");
			}
		}

		// Converted as an NEventShader.
		obj.frameGrayShader = (NEventShader)LuaScriptMgr.GetUnityObject(L, 3, typeof(NEventShader));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_pUIDragScrollView(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pUIDragScrollView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pUIDragScrollView on a nil value");
			}
		}

		// Converted as a UIDragScrollView.
		obj.m_pUIDragScrollView = (UIDragScrollView)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIDragScrollView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_selectActor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_selectActor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_selectActor on a nil value");
			}
		}

		// Converted as a UISelectActor.
		obj.m_selectActor = (UISelectActor)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISelectActor));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_actorId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actorId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actorId on a nil value");
			}
		}

		// Lua numbers arrive as double and the int cast truncates toward zero. For example,
		// assigning 3.7 stores 3 and assigning -2.5 stores -2.
		obj.actorId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_grayState(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name grayState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index grayState on a nil value");
			}
		}

		// Same truncating cast as actorId, so grayState = 1.9 from Lua stores 1.
		obj.grayState = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_actorSlotState(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconSelect obj = (NActorIconSelect)o;

		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actorSlotState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actorSlotState on a nil value");
			}
		}

		// Same truncating cast, so a fractional slot state such as 2.5 is stored as 2.
		obj.actorSlotState = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPower(System.IntPtr L)
	{
		// The count includes the object itself. With Lua's colon call, icon:SetPower(0.5) puts
		// icon in slot 1 and 0.5 in slot 2, for two arguments.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Method wrappers fetch the target through GetUnityObjectSelf with the class name, instead
		// of using the null checks the field accessors perform by hand.
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// The Lua double is narrowed to float, so digits beyond float precision are dropped before
		// SetPower sees the value.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		// SetPower returns nothing to Lua, so the wrapper reports zero results.
		obj.SetPower(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartMove(System.IntPtr L)
	{
		// icon:StartMove(2, target) supplies three arguments: the object, a number and a
		// Transform.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// The number is cast to int with truncation, so 2.9 becomes 2 before StartMove is called.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The third argument must convert to a Transform.
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		obj.StartMove(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetState(System.IntPtr L)
	{
		// Only the object itself is expected; any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		obj.ResetState();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSelect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// Slot 2 is read as a boolean flag for SetSelect.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetSelect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsDead(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// IsDead returns a bool, which is pushed as the single Lua result.
		bool o = obj.IsDead();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDead(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// Slot 2 is read as a boolean and passed straight to SetDead.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetDead(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsFreeze(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// The bool from IsFreeze is pushed as one result, hence the return of 1.
		bool o = obj.IsFreeze();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFreezeState(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// SetFreezeState takes one boolean from slot 2 after the object.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetFreezeState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsForbidden(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// Pushes IsForbidden's bool as the only result.
		bool o = obj.IsForbidden();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetForbiddenState(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// SetForbiddenState takes one boolean from slot 2.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetForbiddenState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsSelect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// Pushes IsSelect's bool as the only result.
		bool o = obj.IsSelect();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SelectAnimation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NActorIconSelect obj = (NActorIconSelect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconSelect");
		// SelectAnimation takes no arguments beyond the object and returns nothing to Lua.
		obj.SelectAnimation();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		// Lua invokes __eq with both operands, so exactly two arguments are checked.
		LuaScriptMgr.CheckArgsCount(L, 2);

		// The as cast yields null for anything that is not a UnityEngine.Object. Two such
		// non-Unity operands therefore both become null and compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, so a destroyed Unity object compares equal to
		// null under Unity's rules. Two references to one live object compare true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
