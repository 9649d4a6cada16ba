/*
 * Exposes the protobuf message WantedCardInfo to Lua as the global library NetWantedCardInfo,
 * built the same way as NetVipInfo. Register builds a method table and a property table and passes
 * both to LuaScriptMgr.RegisterLib. Scripts can read seven fields, each as a value plus a Has
 * flag, but can neither write them nor create a message. Every callback except the constructor
 * stub pushes exactly one value and returns 1, the count Lua uses to collect results.
 */
using System;
using LuaInterface;

public class NetWantedCardInfoWrap
{
	/// <summary>
	/// The Type object that GetClassType pushes. It is set during class initialization, before any
	/// callback can run.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.WantedCardInfo);

	public static void Register(IntPtr L)
	{
		// GetHashCode and Equals here are static overloads taking the Lua state. They share names
		// with object's members but are reached only through these registrations.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetWantedCardInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The seven fields each appear twice, once as the value and once as its Has flag. The null
		// third argument leaves every entry without a setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasId", get_HasId, null),
			new LuaField("Id", get_Id, null),
			new LuaField("HasActorId", get_HasActorId, null),
			new LuaField("ActorId", get_ActorId, null),
			new LuaField("HasStar", get_HasStar, null),
			new LuaField("Star", get_Star, null),
			new LuaField("HasGhostStone", get_HasGhostStone, null),
			new LuaField("GhostStone", get_GhostStone, null),
			new LuaField("HasHaveStone", get_HasHaveStone, null),
			new LuaField("HaveStone", get_HaveStone, null),
			new LuaField("HasStoneValue", get_HasStoneValue, null),
			new LuaField("StoneValue", get_StoneValue, null),
			new LuaField("HasIsShow", get_HasIsShow, null),
			new LuaField("IsShow", get_IsShow, null),
		};

		LuaScriptMgr.RegisterLib(L, "NetWantedCardInfo", typeof(com.norbelio.common.proto.client.WantedCardInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.WantedCardInfo, com.norbelio.common.proto.client.WantedCardInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetWantedCardInfo(IntPtr L)
	{
		// NetWantedCardInfo.New() in Lua therefore always fails with this message; the 0 is only
		// there to satisfy the signature.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.WantedCardInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasId(IntPtr L)
	{
		// GetLuaObject resolves the value at stack slot 1, the value being indexed.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		// Null covers both a nil receiver and a Lua value that maps to no .NET object. The branch
		// below only chooses the error text.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasId");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.HasId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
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

		// Pushes Id whether or not HasId is set, so Lua sees the protobuf default for an unset
		// field. Scripts should check HasId first when absence matters.
		LuaScriptMgr.Push(L, o.Id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasActorId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasActorId");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index HasActorId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.HasActorId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActorId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		// Casting with () rather than as means a wrapped object of another type, such as a VipInfo
		// passed by mistake, throws InvalidCastException instead of taking the null branch.
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ActorId");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index ActorId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.ActorId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStar(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasStar");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index HasStar on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.HasStar);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Star(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 reaches this branch when GetLuaObject finds no .NET object for it,
			// so the message names Star as a member the table lacks.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Star");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index Star on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.Star);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGhostStone(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGhostStone");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index HasGhostStone on a nil value");
			}
		}

		// Pushes the presence flag for GhostStone as a Lua boolean.
		LuaScriptMgr.Push(L, o.HasGhostStone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GhostStone(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GhostStone");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index GhostStone on a nil value");
			}
		}

		// Adding a field takes a getter shaped like this one plus a LuaField entry in Register.
		// Without the entry, Lua never reaches the getter.
		LuaScriptMgr.Push(L, o.GhostStone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasHaveStone(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasHaveStone");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index HasHaveStone on a nil value");
			}
		}

		// HasHaveStone reports presence of the HaveStone field. It is distinct from HaveStone's
		// own value, which the next getter pushes.
		LuaScriptMgr.Push(L, o.HasHaveStone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HaveStone(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HaveStone");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index HaveStone on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.HaveStone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStoneValue(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasStoneValue");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index HasStoneValue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.HasStoneValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StoneValue(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StoneValue");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index StoneValue on a nil value");
			}
		}

		// As with the other value getters, an unset StoneValue is pushed as its default, not as
		// nil. HasStoneValue distinguishes the two cases.
		LuaScriptMgr.Push(L, o.StoneValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsShow(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIsShow");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index HasIsShow on a nil value");
			}
		}

		// Pushes the HasIsShow flag for IsShow.
		LuaScriptMgr.Push(L, o.HasIsShow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsShow(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.WantedCardInfo o = (com.norbelio.common.proto.client.WantedCardInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsShow");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index IsShow on a nil value");
			}
		}

		// The value getters and flag getters differ only in the property they push; the null check
		// and error text follow the same pattern in each.
		LuaScriptMgr.Push(L, o.IsShow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Makes a call with any argument count other than one fail before the receiver is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Here the receiver is fetched by type name through GetNetObjectSelf rather than
		// GetLuaObject and a cast, so a wrong slot 1 is handled by that helper instead of by a
		// null branch.
		com.norbelio.common.proto.client.WantedCardInfo obj = (com.norbelio.common.proto.client.WantedCardInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.WantedCardInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.WantedCardInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.WantedCardInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// Because of the as cast above, a non-WantedCardInfo first argument behaves like nil. For
		// example, Equals(someVipInfo, nil) gives true, and Equals(card, card) defers to the
		// message's own Equals.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
