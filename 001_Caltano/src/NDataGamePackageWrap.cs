/// <summary>
/// Exposes NDataGamePackage to Lua scripts through LuaScriptMgr. Register builds a table of methods
/// and a table of fields, each backed by a static callback, and installs them under the Lua name
/// NDataGamePackage with NDataPackage as the base type. Each callback reads its arguments from the
/// Lua stack and pushes its results back. Instance accessors take the target object from stack slot
/// 1 and raise a Lua error when no object is found there. Static fields ignore slot 1, setters read
/// the new value from slot 3, and methods check their argument count before taking self from slot
/// 1.
/// </summary>
public class NDataGamePackageWrap
{
	public NDataGamePackageWrap()
	{
	}

	/// <summary>
	/// Cached Type object that GetClassType hands to Lua, so the typeof lookup is not repeated on
	/// each call.
	/// </summary>
	private static System.Type classType = typeof(NDataGamePackage);

	public static void Register(System.IntPtr L)
	{
		            // Each entry pairs the name Lua code calls with its callback. "New" is the
		            // constructor entry and is routed to _CreateNDataGamePackage rather than to a
		            // member of the same name.
		            LuaMethod[] methods = new LuaMethod[] {
            new LuaMethod("IsPushAllTag", new LuaInterface.LuaCSFunction(IsPushAllTag)),
            new LuaMethod("GetPushTag", new LuaInterface.LuaCSFunction(GetPushTag)),
            new LuaMethod("SetPushTag", new LuaInterface.LuaCSFunction(SetPushTag)),
            new LuaMethod("InitPushTag", new LuaInterface.LuaCSFunction(InitPushTag)),
            new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNDataGamePackage)),
            new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
        };

            // Each entry pairs a getter with an optional setter. PlayerInfoFullLevel, TagValue,
            // Version and ResourceVersion get null as their setter, so this wrapper provides no
            // way to write them from Lua. The other eight fields are readable and writable.
            LuaField[] fields = new LuaField[] {
            new LuaField("PlayerInfoFullLevel", new LuaInterface.LuaCSFunction(get_PlayerInfoFullLevel), null),
            new LuaField("TagValue", new LuaInterface.LuaCSFunction(get_TagValue), null),
            new LuaField("Version", new LuaInterface.LuaCSFunction(get_Version), null),
            new LuaField("ResourceVersion", new LuaInterface.LuaCSFunction(get_ResourceVersion), null),
            new LuaField("ServerListData", new LuaInterface.LuaCSFunction(get_ServerListData), new LuaInterface.LuaCSFunction(set_ServerListData)),
            new LuaField("GameAddress", new LuaInterface.LuaCSFunction(get_GameAddress), new LuaInterface.LuaCSFunction(set_GameAddress)),
            new LuaField("GamePort", new LuaInterface.LuaCSFunction(get_GamePort), new LuaInterface.LuaCSFunction(set_GamePort)),
            new LuaField("ZoneID", new LuaInterface.LuaCSFunction(get_ZoneID), new LuaInterface.LuaCSFunction(set_ZoneID)),
            new LuaField("ZoneName", new LuaInterface.LuaCSFunction(get_ZoneName), new LuaInterface.LuaCSFunction(set_ZoneName)),
            new LuaField("RoleCreateTimstamp", new LuaInterface.LuaCSFunction(get_RoleCreateTimstamp), new LuaInterface.LuaCSFunction(set_RoleCreateTimstamp)),
            new LuaField("CID", new LuaInterface.LuaCSFunction(get_CID), new LuaInterface.LuaCSFunction(set_CID)),
            new LuaField("MyIp", new LuaInterface.LuaCSFunction(get_MyIp), new LuaInterface.LuaCSFunction(set_MyIp)),
        };

		// Registration has to run on a state before any script in it refers to NDataGamePackage.
		// Passing typeof(NDataPackage) links this library to the base type's registration.
		LuaScriptMgr.RegisterLib(L, "NDataGamePackage", typeof(NDataGamePackage), methods, fields, typeof(NDataPackage));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNDataGamePackage(System.IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which here is the number of
		// arguments passed to New.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// Only the zero-argument form is accepted. For example, NDataGamePackage.New() gives count
		// 0 and builds an object, while NDataGamePackage.New(5) gives count 1 and falls to the
		// error branch.
		if (count == 0)
		{
			NDataGamePackage obj = new NDataGamePackage();
			LuaScriptMgr.PushObject(L, obj);
			// The return value tells Lua how many results were pushed, here the single new object.
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so the return 0 below
			// only completes the method for the compiler.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NDataGamePackage.New");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Returns the cached classType, so Lua code can obtain the CLR type without holding an
		// instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PlayerInfoFullLevel(System.IntPtr L)
	{
		// For a field read, slot 1 holds the value being indexed, and GetLuaObject maps it back to
		// the CLR object it wraps. The cast below requires that object to be an NDataGamePackage.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			// The Lua type of slot 1 selects the error message. A table means the receiver exists
			// but has no such member. Anything else, typically nil, is reported as indexing a nil
			// value.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name PlayerInfoFullLevel");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PlayerInfoFullLevel on a nil value");
			}
		}

		// Pushes the property value as the single result, which is why the method returns 1.
		LuaScriptMgr.Push(L, obj.PlayerInfoFullLevel);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_TagValue(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name TagValue");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index TagValue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TagValue);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Version(System.IntPtr L)
	{
		// Version is read from the class rather than from an instance, so slot 1 is never examined
		// and the field reads the same through any receiver.
		LuaScriptMgr.Push(L, NDataGamePackage.Version);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ResourceVersion(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, NDataGamePackage.ResourceVersion);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ServerListData(System.IntPtr L)
	{
		// ServerListData is also static. Unlike Version, it has a setter, so Lua code can replace
		// the shared value.
		LuaScriptMgr.Push(L, NDataGamePackage.ServerListData);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GameAddress(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GameAddress");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GameAddress on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GameAddress);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GamePort(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GamePort");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GamePort on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GamePort);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ZoneID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ZoneID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ZoneID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ZoneID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ZoneName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ZoneName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ZoneName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ZoneName);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RoleCreateTimstamp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RoleCreateTimstamp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RoleCreateTimstamp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.RoleCreateTimstamp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name CID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MyIp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name MyIp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index MyIp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MyIp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ServerListData(System.IntPtr L)
	{
		// The assigned value is taken from slot 3, after the receiver and the field name. Because
		// the field is static, the receiver in slot 1 is ignored and the new string is seen
		// through every reference.
		NDataGamePackage.ServerListData = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_GameAddress(System.IntPtr L)
	{
		// Setters repeat the getter's lookup and error reporting, so a missing receiver gives the
		// same messages on writes as on reads.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GameAddress");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GameAddress on a nil value");
			}
		}

		// The new address is read as a string from slot 3 and stored on the instance found in slot
		// 1.
		obj.GameAddress = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_GamePort(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GamePort");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GamePort on a nil value");
			}
		}

		// Lua numbers arrive as doubles, and the int cast truncates toward zero. For example,
		// assigning 8080.9 from Lua stores 8080, and assigning -1.5 stores -1.
		obj.GamePort = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ZoneID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ZoneID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ZoneID on a nil value");
			}
		}

		// ZoneID uses the same double-to-int truncation as GamePort, so fractional zone values
		// lose their fraction.
		obj.ZoneID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ZoneName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ZoneName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ZoneName on a nil value");
			}
		}

		obj.ZoneName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RoleCreateTimstamp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RoleCreateTimstamp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RoleCreateTimstamp on a nil value");
			}
		}

		// The timestamp is also stored as an int. Any fractional part of the Lua number is dropped
		// before assignment.
		obj.RoleCreateTimstamp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_CID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name CID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CID on a nil value");
			}
		}

		// CID is read as a string, not a number, so it keeps whatever text Lua supplies.
		obj.CID = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MyIp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGamePackage obj = (NDataGamePackage)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name MyIp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index MyIp on a nil value");
			}
		}

		obj.MyIp = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsPushAllTag(System.IntPtr L)
	{
		// IsPushAllTag takes no arguments besides self, so exactly one stack value is required. A
		// call with the colon syntax, obj:IsPushAllTag(), satisfies this.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf fetches the receiver from slot 1. The type name passed here is used
		// when the receiver cannot be resolved.
		NDataGamePackage obj = (NDataGamePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGamePackage");
		bool o = obj.IsPushAllTag();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetPushTag(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGamePackage obj = (NDataGamePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGamePackage");
		// The state arrives as a Lua number and is truncated to int before being cast to
		// EFirstPushState. For example, 2 and 2.7 both become the enum value whose underlying
		// number is 2.
		EFirstPushState arg0 = (EFirstPushState)(int)LuaScriptMgr.GetNumber(L, 2);
		// The boolean returned by GetPushTag for that state is pushed as the only result.
		bool o = obj.GetPushTag(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetPushTag(System.IntPtr L)
	{
		// Three stack values are required: self, the push state, and the boolean flag to store for
		// it.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataGamePackage obj = (NDataGamePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGamePackage");
		EFirstPushState arg0 = (EFirstPushState)(int)LuaScriptMgr.GetNumber(L, 2);
		// GetBoolean reads the flag from slot 3. The method pushes nothing back and returns 0.
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetPushTag(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitPushTag(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGamePackage obj = (NDataGamePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGamePackage");
		// The argument in slot 2 is read as a string and passed unchanged to InitPushTag on the
		// receiver.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.InitPushTag(arg0);
		return 0;
	}
}
