/// <summary>
/// Exposes the GuildBusInfo type to Lua scripts by binding each exposed method and field to a
/// static callback that works on the Lua stack. Register must run once against a Lua state before
/// scripts can use the GuildBusInfo library; it hands the method and field tables to
/// LuaScriptMgr.RegisterLib. Every callback follows one pattern: it reads the target object from
/// stack slot 1, reads any arguments from the slots after it, calls the matching GuildBusInfo
/// member, and pushes any result. The int each callback returns is how many values it left on the
/// stack for Lua.
/// </summary>
public class GuildBusInfoWrap
{
	public GuildBusInfoWrap()
	{
	}
	/// <summary>
	/// Cached once so GetClassType can push the same System.Type on every call without evaluating
	/// typeof again.
	/// </summary>
	private static System.Type classType = typeof(GuildBusInfo);
	/// <summary>
	/// Builds the name-to-callback tables and registers them in the given Lua state; call once per
	/// state before any script touches GuildBusInfo.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each string is the key Lua code uses, so renaming one breaks scripts that call it. "New"
		// maps to the constructor wrapper, not to a member of that name.
		LuaMethod[] methods = new LuaMethod[21]
		{
			new LuaMethod("AddMoveInfo", new LuaInterface.LuaCSFunction(AddMoveInfo)),
			new LuaMethod("AddEventMove", new LuaInterface.LuaCSFunction(AddEventMove)),
			new LuaMethod("SpeedUp", new LuaInterface.LuaCSFunction(SpeedUp)),
			new LuaMethod("GetUniqueName", new LuaInterface.LuaCSFunction(GetUniqueName)),
			new LuaMethod("GetBusName", new LuaInterface.LuaCSFunction(GetBusName)),
			new LuaMethod("GetUserInfo", new LuaInterface.LuaCSFunction(GetUserInfo)),
			new LuaMethod("IsMySide", new LuaInterface.LuaCSFunction(IsMySide)),
			new LuaMethod("IsMe", new LuaInterface.LuaCSFunction(IsMe)),
			new LuaMethod("GetGuildFightingPowerIcon", new LuaInterface.LuaCSFunction(GetGuildFightingPowerIcon)),
			new LuaMethod("GetMoveState", new LuaInterface.LuaCSFunction(GetMoveState)),
			new LuaMethod("IsMoving", new LuaInterface.LuaCSFunction(IsMoving)),
			new LuaMethod("GetFortId", new LuaInterface.LuaCSFunction(GetFortId)),
			new LuaMethod("GetFromFortId", new LuaInterface.LuaCSFunction(GetFromFortId)),
			new LuaMethod("GetEndFortId", new LuaInterface.LuaCSFunction(GetEndFortId)),
			new LuaMethod("MoveToFort", new LuaInterface.LuaCSFunction(MoveToFort)),
			new LuaMethod("ArriveFort", new LuaInterface.LuaCSFunction(ArriveFort)),
			new LuaMethod("GetMovePercent", new LuaInterface.LuaCSFunction(GetMovePercent)),
			new LuaMethod("GetStartTime", new LuaInterface.LuaCSFunction(GetStartTime)),
			new LuaMethod("GetEndTime", new LuaInterface.LuaCSFunction(GetEndTime)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateGuildBusInfo)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};
		// Each entry pairs a getter and a setter, so all five fields are both readable and
		// writable from Lua.
		LuaField[] fields = new LuaField[5]
		{
			new LuaField("moveInfo", new LuaInterface.LuaCSFunction(get_moveInfo), new LuaInterface.LuaCSFunction(set_moveInfo)),
			new LuaField("isAnimy", new LuaInterface.LuaCSFunction(get_isAnimy), new LuaInterface.LuaCSFunction(set_isAnimy)),
			new LuaField("busName", new LuaInterface.LuaCSFunction(get_busName), new LuaInterface.LuaCSFunction(set_busName)),
			new LuaField("uniqueName", new LuaInterface.LuaCSFunction(get_uniqueName), new LuaInterface.LuaCSFunction(set_uniqueName)),
			new LuaField("power", new LuaInterface.LuaCSFunction(get_power), new LuaInterface.LuaCSFunction(set_power)),
		};
		// Registers the tables under the Lua name "GuildBusInfo", with object passed as the base
		// type.
		LuaScriptMgr.RegisterLib(L, "GuildBusInfo", typeof(GuildBusInfo), methods, fields, typeof(object));
	}
	/// <summary>
	/// The attribute marks the method as a native callback, which ahead-of-time compiled Mono
	/// builds need before a static method can be called from the Lua runtime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGuildBusInfo(System.IntPtr L)
	{
		// lua_gettop gives the number of values passed in, since the call starts with only its
		// arguments on the stack.
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		// Only the no-argument form is supported: GuildBusInfo.New() builds an object, and
		// GuildBusInfo.New(1) goes to the error below.
		if (count == 0)
		{
			GuildBusInfo obj = new GuildBusInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// luaL_error raises a Lua error and does not return normally, so the return 0 after it is
		// never reached.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: GuildBusInfo.New");
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Leaves one value, the cached type, which matches the return of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_moveInfo(System.IntPtr L)
	{
		// Slot 1 holds the indexed object; for a field read, slot 2 would hold the key, which this
		// getter does not need because it serves one field.
		object luaObj = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBusInfo obj = (GuildBusInfo)luaObj;
		// A null object gets one of two messages: a Lua table in slot 1 means a plain table was
		// indexed with this name, and anything else means the value being indexed was nil.
		if (obj == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name moveInfo");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index moveInfo on a nil value");
			}
		}
		// PushObject is used here because moveInfo is a message object, while the other getters
		// push booleans, strings and ints through Push.
		LuaScriptMgr.PushObject(L, obj.moveInfo);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isAnimy(System.IntPtr L)
	{
		object luaObj = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBusInfo obj = (GuildBusInfo)luaObj;
		if (obj == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isAnimy");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isAnimy on a nil value");
			}
		}
		// Pushes the stored boolean as it is, with no change to the value.
		LuaScriptMgr.Push(L, obj.isAnimy);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_busName(System.IntPtr L)
	{
		object luaObj = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBusInfo obj = (GuildBusInfo)luaObj;
		if (obj == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name busName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index busName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.busName);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_uniqueName(System.IntPtr L)
	{
		object luaObj = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBusInfo obj = (GuildBusInfo)luaObj;
		if (obj == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name uniqueName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index uniqueName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.uniqueName);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_power(System.IntPtr L)
	{
		object luaObj = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBusInfo obj = (GuildBusInfo)luaObj;
		if (obj == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name power");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index power on a nil value");
			}
		}
		// power is an int field, pushed to Lua as a number.
		LuaScriptMgr.Push(L, obj.power);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_moveInfo(System.IntPtr L)
	{
		// Setters use the same slot-1 lookup and the same two error messages as the getters, so a
		// bad target fails the same way on read and on write.
		object luaObj = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBusInfo obj = (GuildBusInfo)luaObj;
		if (obj == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name moveInfo");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index moveInfo on a nil value");
			}
		}
		// The new value comes from slot 3, after the object and the key. GetNetObject is given the
		// expected message type so it can check the value against that type.
		obj.moveInfo = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildBattlePlayerPosition));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isAnimy(System.IntPtr L)
	{
		object luaObj = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBusInfo obj = (GuildBusInfo)luaObj;
		if (obj == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isAnimy");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isAnimy on a nil value");
			}
		}
		// Slot 3 is read as a boolean and stored in isAnimy.
		obj.isAnimy = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_busName(System.IntPtr L)
	{
		object luaObj = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBusInfo obj = (GuildBusInfo)luaObj;
		if (obj == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name busName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index busName on a nil value");
			}
		}
		// Slot 3 is read as a string and becomes the new busName.
		obj.busName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_uniqueName(System.IntPtr L)
	{
		object luaObj = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBusInfo obj = (GuildBusInfo)luaObj;
		if (obj == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name uniqueName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index uniqueName on a nil value");
			}
		}
		obj.uniqueName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_power(System.IntPtr L)
	{
		object luaObj = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBusInfo obj = (GuildBusInfo)luaObj;
		if (obj == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name power");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index power on a nil value");
			}
		}
		// Lua numbers arrive as doubles, and the int cast truncates toward zero: assigning 7.9
		// stores 7, and -7.9 stores -7.
		obj.power = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddMoveInfo(System.IntPtr L)
	{
		// The count includes self, because obj:AddMoveInfo(pos) passes the object in slot 1 and
		// pos in slot 2, which makes two values.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf fetches the target from slot 1, and the name string identifies the
		// expected type.
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// Slot 2 must hold a GuildBattlePlayerPosition; GetNetObject is told that type so it can
		// check the value.
		com.norbelio.common.proto.client.GuildBattlePlayerPosition arg0 = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattlePlayerPosition));
		obj.AddMoveInfo(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddEventMove(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// Same steps as AddMoveInfo, but slot 2 must hold a GuildBattleEventMove instead.
		com.norbelio.common.proto.client.GuildBattleEventMove arg0 = (com.norbelio.common.proto.client.GuildBattleEventMove)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleEventMove));
		obj.AddEventMove(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SpeedUp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// The amount is truncated to an int before SpeedUp runs, so 2.5 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SpeedUp(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUniqueName(System.IntPtr L)
	{
		// A count of 1 is only the object itself, so obj:GetUniqueName() takes no extra arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		string result = obj.GetUniqueName();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBusName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		string result = obj.GetBusName();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUserInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// The user info is a message object, so it goes back through PushObject rather than Push.
		com.norbelio.common.proto.client.UniqueUserInfo result = obj.GetUserInfo();
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsMySide(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		bool result = obj.IsMySide();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsMe(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		bool result = obj.IsMe();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetGuildFightingPowerIcon(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		string result = obj.GetGuildFightingPowerIcon();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetMoveState(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// The state goes to Lua as a plain number; the meaning of each value is defined inside
		// GuildBusInfo.
		int result = obj.GetMoveState();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsMoving(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// Leaves one boolean result on the stack for Lua.
		bool result = obj.IsMoving();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFortId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// GetFortId, GetFromFortId and GetEndFortId each leave one integer on the stack.
		int result = obj.GetFortId();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFromFortId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		int result = obj.GetFromFortId();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEndFortId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		int result = obj.GetEndFortId();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MoveToFort(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// The fort id is read as a number and truncated to an int before MoveToFort is called.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.MoveToFort(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ArriveFort(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// ArriveFort takes its fort id the same way, truncated from the Lua number in slot 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ArriveFort(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetMovePercent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// The float is widened to a Lua number when pushed, so GetMovePercent returns a single
		// number to the script.
		float result = obj.GetMovePercent();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetStartTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// The start time is pushed through the long overload of Push as one result.
		long result = obj.GetStartTime();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEndTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBusInfo obj = (GuildBusInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GuildBusInfo");
		// GetEndTime mirrors GetStartTime: it checks one argument, reads the object, and pushes
		// one long.
		long result = obj.GetEndTime();
		LuaScriptMgr.Push(L, result);
		return 1;
	}
}
