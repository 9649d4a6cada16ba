/*
 * Exposes the NUIWidgetStuff component to Lua scripts. Register builds a table of method callbacks
 * and a table of field getter and setter callbacks, then hands both to LuaScriptMgr.RegisterLib
 * under the Lua name "NUIWidgetStuff". Each callback follows the Lua C-function convention: it
 * reads its inputs from the Lua stack of state L and returns how many results it pushed. Field
 * accessors take the target object from stack slot 1, and setters take the new value from slot 3.
 * Method wrappers check the argument count, fetch self, convert each argument, call the instance
 * method and push any return value.
 */
using LuaInterface;

public class NUIWidgetStuffWrap
{
	/// <summary>
	/// Until this runs, Lua code cannot reach any of the callbacks below, because they are only
	/// reachable through the tables built here.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Maps each Lua-visible method name to its static callback. "New" points at a callback
		// that only raises an error, so Lua cannot construct the type. "__eq" is the Lua equality
		// metamethod, so the == operator on two wrapped values in Lua runs Lua_Eq.
		LuaMethod[] method = new LuaMethod[]
		{
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("SetItemName", SetItemName),
			new LuaMethod("SetIconShader", SetIconShader),
			new LuaMethod("SetQuality", SetQuality),
			new LuaMethod("SetCountColor", SetCountColor),
			new LuaMethod("SetItemId", SetItemId),
			new LuaMethod("SetItemCount", SetItemCount),
			new LuaMethod("SetItemCountText", SetItemCountText),
			new LuaMethod("SetItem", SetItem),
			new LuaMethod("SetActiveFlag", SetActiveFlag),
			new LuaMethod("New", _CreateNUIWidgetStuff),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua member name with a getter and a setter. Id is given a null
		// setter, so no setter callback exists for it here.
		LuaField[] field = new LuaField[]
		{
			new LuaField("m_pIcon", get_m_pIcon, set_m_pIcon),
			new LuaField("m_pQuality", get_m_pQuality, set_m_pQuality),
			new LuaField("m_pCount", get_m_pCount, set_m_pCount),
			new LuaField("m_FlagIcon", get_m_FlagIcon, set_m_FlagIcon),
			new LuaField("m_ChipIcon", get_m_ChipIcon, set_m_ChipIcon),
			new LuaField("runeStar", get_runeStar, set_runeStar),
			new LuaField("starGrid", get_starGrid, set_starGrid),
			new LuaField("m_shader", get_m_shader, set_m_shader),
			new LuaField("DragScrollView", get_DragScrollView, set_DragScrollView),
			new LuaField("Id", get_Id, null),
		};

		// The final argument passes NUIWidgetItem as the base type that RegisterLib receives
		// alongside NUIWidgetStuff's own methods and fields.
		LuaScriptMgr.RegisterLib(L, "NUIWidgetStuff", typeof(NUIWidgetStuff), method, field, typeof(NUIWidgetItem));
	}

	/// <summary>
	/// MonoPInvokeCallback marks this static method as one that native Lua code calls back into,
	/// which Mono needs when ahead-of-time compiling these delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNUIWidgetStuff(System.IntPtr L)
	{
		// Raises a Lua error for any attempt to call NUIWidgetStuff.New from Lua. In the Lua C
		// API, luaL_error does not return normally, so the return 0 below only satisfies the C#
		// compiler.
		LuaDLL.luaL_error(L, "NUIWidgetStuff class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the shared classType field, the System.Type for NUIWidgetStuff, as a single
		// result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_pIcon(System.IntPtr L)
	{
		// Slot 1 holds the value being indexed. The cast on the next line throws
		// InvalidCastException if that value is a non-null object of an unrelated type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			// The Lua type of slot 1 decides which error text is raised. A table there gets
			// "unknown member name"; any other value, such as nil, gets "attempt to index ... on a
			// nil value".
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pIcon on a nil value");
			}
		}

		// luaL_error above does not return, so this line is reached only with a non-null obj. One
		// value is pushed, hence the return of 1.
		LuaScriptMgr.Push(L, obj.m_pIcon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_pQuality(System.IntPtr L)
	{
		// This follows the same lookup, null check and error choice as get_m_pIcon, differing only
		// in the member read and named in the messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pQuality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pQuality on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_pQuality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_pCount(System.IntPtr L)
	{
		// This uses the same pattern as get_m_pIcon. The UILabel in m_pCount is pushed as the
		// single result.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_pCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_FlagIcon(System.IntPtr L)
	{
		// This uses the same pattern. m_FlagIcon is a GameObject reference, as its setter shows.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_FlagIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_FlagIcon on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_FlagIcon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_ChipIcon(System.IntPtr L)
	{
		// This uses the same pattern, applied to the m_ChipIcon GameObject.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_ChipIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_ChipIcon on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_ChipIcon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_runeStar(System.IntPtr L)
	{
		// This uses the same null check as the other getters, but the member is an array.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name runeStar");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index runeStar on a nil value");
			}
		}

		// runeStar is pushed with PushArray rather than Push, matching the setter, which reads it
		// back with GetArrayObject<GameObject>.
		LuaScriptMgr.PushArray(L, obj.runeStar);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_starGrid(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name starGrid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index starGrid on a nil value");
			}
		}

		// The UIGrid reference is pushed as one result.
		LuaScriptMgr.Push(L, obj.starGrid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_shader(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_shader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_shader on a nil value");
			}
		}

		// m_shader holds an NEventShader, per its setter, and is pushed as one result.
		LuaScriptMgr.Push(L, obj.m_shader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DragScrollView(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DragScrollView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DragScrollView on a nil value");
			}
		}

		// Pushes the UIDragScrollView reference as one result.
		LuaScriptMgr.Push(L, obj.DragScrollView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(System.IntPtr L)
	{
		// Id is readable from Lua but has no setter in the field table.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
			}
		}

		// Pushes the value of obj.Id. This is the only field in the table with a getter alone.
		LuaScriptMgr.Push(L, obj.Id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_pIcon(System.IntPtr L)
	{
		// Setters repeat the getters' check on slot 1, so assigning to a member of a nil value
		// fails with the same messages as reading one.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pIcon on a nil value");
			}
		}

		// Reads the new value from slot 3 and asks GetUnityObject for a UITexture. The result is
		// cast to UITexture before it is stored. A setter pushes nothing, hence the return of 0.
		obj.m_pIcon = (UITexture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UITexture));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_pQuality(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pQuality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pQuality on a nil value");
			}
		}

		// Reads slot 3 as a UISprite and stores it in m_pQuality.
		obj.m_pQuality = (UISprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISprite));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_pCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pCount on a nil value");
			}
		}

		// Reads slot 3 as a UILabel and stores it in m_pCount.
		obj.m_pCount = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_FlagIcon(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_FlagIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_FlagIcon on a nil value");
			}
		}

		// Reads slot 3 as a GameObject and stores it in m_FlagIcon.
		obj.m_FlagIcon = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_ChipIcon(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_ChipIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_ChipIcon on a nil value");
			}
		}

		// Reads slot 3 as a GameObject and stores it in m_ChipIcon.
		obj.m_ChipIcon = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_runeStar(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name runeStar");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index runeStar on a nil value");
			}
		}

		// Builds the GameObject array from the Lua value in slot 3, replacing the whole runeStar
		// array rather than editing single elements.
		obj.runeStar = LuaScriptMgr.GetArrayObject<UnityEngine.GameObject>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_starGrid(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name starGrid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index starGrid on a nil value");
			}
		}

		// Reads slot 3 as a UIGrid and stores it in starGrid.
		obj.starGrid = (UIGrid)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIGrid));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_shader(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_shader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_shader on a nil value");
			}
		}

		// Reads slot 3 as an NEventShader and stores it in m_shader.
		obj.m_shader = (NEventShader)LuaScriptMgr.GetUnityObject(L, 3, typeof(NEventShader));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DragScrollView(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIWidgetStuff obj = (NUIWidgetStuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DragScrollView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DragScrollView on a nil value");
			}
		}

		// Reads slot 3 as a UIDragScrollView and stores it in DragScrollView.
		obj.DragScrollView = (UIDragScrollView)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIDragScrollView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(System.IntPtr L)
	{
		// A count of 2 means self in slot 1 plus one argument, as produced by the Lua colon call
		// obj:SetActive(flag).
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Self is fetched by slot and type name, so a method call on the wrong receiver is handled
		// by GetUnityObjectSelf before the instance method runs.
		NUIWidgetStuff obj = (NUIWidgetStuff)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIWidgetStuff");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetItemName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIWidgetStuff obj = (NUIWidgetStuff)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIWidgetStuff");
		// The Lua number in slot 2 is cast to int before it is passed on.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// This is the only wrapped method with a return value. The string from SetItemName is
		// pushed back to Lua, hence the return of 1.
		string o = obj.SetItemName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIconShader(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIWidgetStuff obj = (NUIWidgetStuff)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIWidgetStuff");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetIconShader(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetQuality(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIWidgetStuff obj = (NUIWidgetStuff)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIWidgetStuff");
		// The quality argument arrives as a Lua string and is passed through unchanged.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetQuality(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCountColor(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIWidgetStuff obj = (NUIWidgetStuff)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIWidgetStuff");
		// GetColor converts the Lua value in slot 2 into a UnityEngine.Color.
		UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 2);
		obj.SetCountColor(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetItemId(System.IntPtr L)
	{
		// Three slots are expected: self, then two numbers, each cast to int in order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NUIWidgetStuff obj = (NUIWidgetStuff)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIWidgetStuff");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetItemId(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetItemCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIWidgetStuff obj = (NUIWidgetStuff)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIWidgetStuff");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Passes one int to SetItemCount. SetItemCountText below takes the same shape of argument
		// but calls a different instance method.
		obj.SetItemCount(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetItemCountText(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIWidgetStuff obj = (NUIWidgetStuff)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIWidgetStuff");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetItemCountText(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetItem(System.IntPtr L)
	{
		// Three slots are expected: self, an int in slot 2 and a bool in slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NUIWidgetStuff obj = (NUIWidgetStuff)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIWidgetStuff");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetItem(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActiveFlag(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIWidgetStuff obj = (NUIWidgetStuff)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIWidgetStuff");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		// Passes the bool straight to SetActiveFlag. Nothing is pushed back.
		obj.SetActiveFlag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts give null for any value that is not a UnityEngine.Object. Under
		// UnityEngine.Object's == operator, two such values compare equal. For example, comparing
		// two plain numbers makes both casts null, and the result is true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object overloads ==, so a destroyed object compares equal to null here, as
		// it does in C#.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// This is the one Type instance returned by every GetClassType call.
	/// </summary>
	static System.Type classType = typeof(NUIWidgetStuff);
}
