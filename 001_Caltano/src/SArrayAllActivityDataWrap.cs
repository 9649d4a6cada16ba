/*
 * Exposes SArrayAllActivityData to Lua scripts through LuaScriptMgr. Register builds two tables
 * and registers them under the global name SArrayAllActivityData: a method table with a
 * zero-argument constructor and a type query, and a field table that pairs each data member with a
 * getter and a setter callback. Each getter and setter reads the instance from Lua stack slot 1
 * and raises a Lua error when that slot holds no instance. Otherwise a getter pushes the member
 * and returns 1, and a setter stores stack slot 3 into the member and returns 0. The two numeric
 * members travel as plain Lua numbers; all others travel as wrapped .NET objects.
 */
using System;
using LuaInterface;

public class SArrayAllActivityDataWrap
{
	/// <summary>
	/// Holds no instance state; every other member is static and is used only as a callback or by
	/// Register.
	/// </summary>
	public SArrayAllActivityDataWrap() {}
	
	/// <summary>
	/// Computed once, so GetClassType pushes the same Type object on every call instead of
	/// evaluating typeof each time.
	/// </summary>
	private static Type classType = typeof(SArrayAllActivityData);

	public static void Register(IntPtr L)
	{
        // These names become callable on the Lua-side class: New builds an instance and
        // GetClassType returns the wrapped Type.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("New", _CreateSArrayAllActivityData),
			new LuaMethod("GetClassType", GetClassType),
        };
        
		// Each entry binds the string that Lua scripts index to a getter and setter pair, so
		// renaming a string here changes the script-visible name even though the C# member keeps
		// its name.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isEventState", get_isEventState, set_isEventState),
			new LuaField("sortLine", get_sortLine, set_sortLine),
			new LuaField("playerEvent", get_playerEvent, set_playerEvent),
			new LuaField("syncDayPurchase", get_syncDayPurchase, set_syncDayPurchase),
			new LuaField("syncDayDiscount", get_syncDayDiscount, set_syncDayDiscount),
			new LuaField("syncTimeDiscount", get_syncTimeDiscount, set_syncTimeDiscount),
			new LuaField("syncItemExchange", get_syncItemExchange, set_syncItemExchange),
			new LuaField("syncAds", get_syncAds, set_syncAds),
			new LuaField("syncOperActivity", get_syncOperActivity, set_syncOperActivity),
			new LuaField("syncWeekContinuePurchase", get_syncWeekContinuePurchase, set_syncWeekContinuePurchase),
			new LuaField("syncPurchaseGetHero", get_syncPurchaseGetHero, set_syncPurchaseGetHero),
			new LuaField("syncDoubleEvent", get_syncDoubleEvent, set_syncDoubleEvent),
			new LuaField("syncMonthPacketResponse", get_syncMonthPacketResponse, set_syncMonthPacketResponse),
			new LuaField("syncFacebookShareActivityResponse", get_syncFacebookShareActivityResponse, set_syncFacebookShareActivityResponse),
		};

		// Scripts can reach SArrayAllActivityData only after this call has run, so it has to
		// happen before any script touches the class.
		LuaScriptMgr.RegisterLib(L, "SArrayAllActivityData", typeof(SArrayAllActivityData), regs, fields, typeof(object));
	}

	/// <summary>
	/// The attribute lets Mono's ahead-of-time compiler hand this static method to native Lua as a
	/// callback; every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateSArrayAllActivityData(IntPtr L)
	{
		// lua_gettop returns the number of arguments passed. SArrayAllActivityData.New() gives 0
		// and succeeds, while New(1) gives 1 and takes the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			SArrayAllActivityData obj = new SArrayAllActivityData();
			// The returned 1 tells Lua that one result, the new instance, was left on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so the return 0 below
			// exists to satisfy the C# compiler.
			LuaDLL.luaL_error(L, "invalid arguments to method: SArrayAllActivityData.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One result is pushed: the cached classType, not a type looked up from any argument.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isEventState(IntPtr L)
	{
		// On a field read Lua passes the indexed value in slot 1 and the key in slot 2. Only slot
		// 1 is read, because each callback serves exactly one fixed key.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A nil in slot 1 makes o null and the cast keeps it null, which sends control into the
		// error branch below.
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means something other than an instance was indexed, so the message
			// reports an unknown member; any other value is reported as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isEventState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isEventState on a nil value");
			}
		}

		// Uses the plain Push overload, so scripts get the value as a number rather than as a
		// wrapped object.
		LuaScriptMgr.Push(L, obj.isEventState);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_sortLine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// Same lookup and nil handling as get_isEventState. Only the member name in the messages
		// and the member pushed differ.
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortLine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortLine on a nil value");
			}
		}

		// Pushed the same way as isEventState. The matching setter truncates incoming numbers to
		// int.
		LuaScriptMgr.Push(L, obj.sortLine);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_playerEvent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerEvent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerEvent on a nil value");
			}
		}

		// Object-typed members are pushed with PushObject, unlike the two numeric members above.
		LuaScriptMgr.PushObject(L, obj.playerEvent);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncDayPurchase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncDayPurchase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncDayPurchase on a nil value");
			}
		}

		// syncDayPurchase, syncDayDiscount and syncPurchaseGetHero share the type
		// SyncEventContinueDay, as their setters show. Each getter still returns only its own
		// member.
		LuaScriptMgr.PushObject(L, obj.syncDayPurchase);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncDayDiscount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncDayDiscount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncDayDiscount on a nil value");
			}
		}

		// Reads syncDayDiscount, not syncDayPurchase, even though both members have the same type.
		LuaScriptMgr.PushObject(L, obj.syncDayDiscount);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncTimeDiscount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncTimeDiscount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncTimeDiscount on a nil value");
			}
		}

		// syncTimeDiscount, syncItemExchange and syncAds share the type SyncEventItem, as their
		// setters show.
		LuaScriptMgr.PushObject(L, obj.syncTimeDiscount);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncItemExchange(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncItemExchange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncItemExchange on a nil value");
			}
		}

		// The member name appears three times in each callback: twice in the error strings and
		// once in the member access. All three must change together when a member is renamed.
		LuaScriptMgr.PushObject(L, obj.syncItemExchange);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncAds(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncAds");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncAds on a nil value");
			}
		}

		// Same pattern as the other SyncEventItem getters above.
		LuaScriptMgr.PushObject(L, obj.syncAds);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncOperActivity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncOperActivity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncOperActivity on a nil value");
			}
		}

		// The pushed value has the type OperActivity, as set_syncOperActivity shows.
		LuaScriptMgr.PushObject(L, obj.syncOperActivity);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncWeekContinuePurchase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncWeekContinuePurchase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncWeekContinuePurchase on a nil value");
			}
		}

		// The pushed value has the type SyncWeekContinuePurchase, as the setter shows.
		LuaScriptMgr.PushObject(L, obj.syncWeekContinuePurchase);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncPurchaseGetHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncPurchaseGetHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncPurchaseGetHero on a nil value");
			}
		}

		// Reads the third of the SyncEventContinueDay members.
		LuaScriptMgr.PushObject(L, obj.syncPurchaseGetHero);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncDoubleEvent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncDoubleEvent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncDoubleEvent on a nil value");
			}
		}

		// The List of SyncDoubleEvent is pushed as one object, through the same call used for the
		// single objects.
		LuaScriptMgr.PushObject(L, obj.syncDoubleEvent);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncMonthPacketResponse(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncMonthPacketResponse");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncMonthPacketResponse on a nil value");
			}
		}

		// The error strings here repeat the member name, so a script error points to the exact
		// field that was read.
		LuaScriptMgr.PushObject(L, obj.syncMonthPacketResponse);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_syncFacebookShareActivityResponse(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncFacebookShareActivityResponse");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncFacebookShareActivityResponse on a nil value");
			}
		}

		// This is the last getter. The field table in Register refers to each getter by name.
		LuaScriptMgr.PushObject(L, obj.syncFacebookShareActivityResponse);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isEventState(IntPtr L)
	{
		// On a field write Lua passes the instance, the key and the new value in slots 1, 2 and 3.
		// The value is therefore read from slot 3, never slot 2.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				// Uses the same text as the getter, so the error message does not say whether a
				// read or a write failed.
				LuaDLL.luaL_error(L, "unknown member name isEventState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isEventState on a nil value");
			}
		}

		// GetNumber yields a double and the cast truncates toward zero, so 3.7 stores 3 and -2.9
		// stores -2.
		obj.isEventState = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_sortLine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortLine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortLine on a nil value");
			}
		}

		// Truncates like set_isEventState, so a script assigning 10.5 stores 10.
		obj.sortLine = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_playerEvent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerEvent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerEvent on a nil value");
			}
		}

		// GetNetObject is given the expected type for slot 3 and the result is cast to it. The
		// setter replaces the whole playerEvent reference.
		obj.playerEvent = (com.norbelio.common.proto.client.PlayerEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.PlayerEvent));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncDayPurchase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncDayPurchase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncDayPurchase on a nil value");
			}
		}

		// Shares the type SyncEventContinueDay with syncDayDiscount and syncPurchaseGetHero, so a
		// value read from one of those members can be assigned here.
		obj.syncDayPurchase = (com.norbelio.common.proto.client.SyncEventContinueDay)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncEventContinueDay));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncDayDiscount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncDayDiscount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncDayDiscount on a nil value");
			}
		}

		// Reads slot 3 as SyncEventContinueDay, the same type used for syncDayPurchase.
		obj.syncDayDiscount = (com.norbelio.common.proto.client.SyncEventContinueDay)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncEventContinueDay));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncTimeDiscount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncTimeDiscount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncTimeDiscount on a nil value");
			}
		}

		// Reads slot 3 as SyncEventItem, the type shared with syncItemExchange and syncAds.
		obj.syncTimeDiscount = (com.norbelio.common.proto.client.SyncEventItem)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncEventItem));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncItemExchange(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncItemExchange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncItemExchange on a nil value");
			}
		}

		// Same SyncEventItem conversion as set_syncTimeDiscount. Only the target member differs.
		obj.syncItemExchange = (com.norbelio.common.proto.client.SyncEventItem)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncEventItem));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncAds(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncAds");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncAds on a nil value");
			}
		}

		// The third SyncEventItem setter. It assigns the converted slot 3 value to syncAds.
		obj.syncAds = (com.norbelio.common.proto.client.SyncEventItem)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncEventItem));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncOperActivity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncOperActivity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncOperActivity on a nil value");
			}
		}

		// This is the only object field whose type is not from the
		// com.norbelio.common.proto.client namespace.
		obj.syncOperActivity = (OperActivity)LuaScriptMgr.GetNetObject(L, 3, typeof(OperActivity));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncWeekContinuePurchase(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncWeekContinuePurchase");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncWeekContinuePurchase on a nil value");
			}
		}

		// Reads slot 3 as SyncWeekContinuePurchase, a type that no other member here uses.
		obj.syncWeekContinuePurchase = (com.norbelio.common.proto.client.SyncWeekContinuePurchase)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncWeekContinuePurchase));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncPurchaseGetHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncPurchaseGetHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncPurchaseGetHero on a nil value");
			}
		}

		// Reads slot 3 as SyncEventContinueDay, the same type used by syncDayPurchase and
		// syncDayDiscount.
		obj.syncPurchaseGetHero = (com.norbelio.common.proto.client.SyncEventContinueDay)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncEventContinueDay));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncDoubleEvent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncDoubleEvent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncDoubleEvent on a nil value");
			}
		}

		// Assigns a whole List of SyncDoubleEvent from slot 3 and replaces the member's reference.
		// Changing single entries of the list does not go through this setter.
		obj.syncDoubleEvent = (System.Collections.Generic.List<com.norbelio.common.proto.client.SyncDoubleEvent>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<com.norbelio.common.proto.client.SyncDoubleEvent>));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncMonthPacketResponse(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncMonthPacketResponse");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncMonthPacketResponse on a nil value");
			}
		}

		// Reads slot 3 as SyncMonthPacketResponse and stores it. The member has no other type in
		// use here.
		obj.syncMonthPacketResponse = (com.norbelio.common.proto.client.SyncMonthPacketResponse)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncMonthPacketResponse));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_syncFacebookShareActivityResponse(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SArrayAllActivityData obj = (SArrayAllActivityData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name syncFacebookShareActivityResponse");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index syncFacebookShareActivityResponse on a nil value");
			}
		}

		// The last setter. It reads slot 3 as SyncFacebookShareActivityResponse and returns 0
		// because a field write leaves no results for Lua.
		obj.syncFacebookShareActivityResponse = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.SyncFacebookShareActivityResponse));
		return 0;
	}
}
