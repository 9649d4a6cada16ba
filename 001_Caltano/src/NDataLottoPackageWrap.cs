/// <summary>
/// Exposes NDataLottoPackage to Lua scripts. Register builds one table of callable functions and
/// one of property accessors, then hands both to LuaScriptMgr.RegisterLib under the name
/// NDataLottoPackage, with NDataPackage given as the base type. Each exposed function is a static
/// callback that receives only the Lua state pointer. It reads its arguments from fixed stack
/// slots, forwards them to the matching instance member, pushes any result and returns how many
/// values it pushed. Apart from New and GetClassType, the instance is expected in slot 1: method
/// callbacks fetch it with GetNetObjectSelf after an exact argument-count check, while property
/// accessors fetch it with GetLuaObject and raise their own Lua error when it is null. Numbers from
/// Lua are truncated to int, and enum arguments are made by casting that int, so no value range is
/// enforced here.
/// </summary>
public class NDataLottoPackageWrap
{
	/// <summary>
	/// The constructor has no body; every other member is static, so Register and the callbacks are
	/// used without an instance of this wrapper.
	/// </summary>
	public NDataLottoPackageWrap()
	{
	}

	/// <summary>
	/// Set once when the type initializes and returned by GetClassType, so each call pushes this
	/// same Type reference.
	/// </summary>
	private static System.Type classType = typeof(NDataLottoPackage);

	/// <summary>
	/// Lua code can reach these functions and accessors only through the names registered in this
	/// method; L is the raw state pointer and is passed unchanged to RegisterLib.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name Lua code calls with a static callback below. The Lua name
		// matches the instance method name in every case except New, which maps to
		// _CreateNDataLottoPackage, and GetClassType, which has no instance counterpart. Exposing
		// another instance method needs both a callback and an entry here.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetLottoType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetLottoType)),
			new LuaMethod("GetLottoRpcType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetLottoRpcType)),
			new LuaMethod("CheckLottoCount", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.CheckLottoCount)),
			new LuaMethod("SetLottoIndex", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.SetLottoIndex)),
			new LuaMethod("CanGotoRight", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.CanGotoRight)),
			new LuaMethod("CanGotoLeft", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.CanGotoLeft)),
			new LuaMethod("InitData", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.InitData)),
			new LuaMethod("GetOneLottoStuffAndCard", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetOneLottoStuffAndCard)),
			new LuaMethod("GetIsNewUnder", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetIsNewUnder)),
			new LuaMethod("GetUnderHeroAwardsList", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetUnderHeroAwardsList)),
			new LuaMethod("GetLottoTypeByIndex", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetLottoTypeByIndex)),
			new LuaMethod("IsExistLottoType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.IsExistLottoType)),
			new LuaMethod("GetIndexByLottoType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetIndexByLottoType)),
			new LuaMethod("GetLottoAwardsByIndex", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetLottoAwardsByIndex)),
			new LuaMethod("GetLottoAwardsByType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetLottoAwardsByType)),
			new LuaMethod("IsUnlockVipLotto", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.IsUnlockVipLotto)),
			new LuaMethod("IsExistFirstRmbLotto", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.IsExistFirstRmbLotto)),
			new LuaMethod("GetRmbRemainTime", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetRmbRemainTime)),
			new LuaMethod("GetGoldRemainTime", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetGoldRemainTime)),
			new LuaMethod("GetWeaponRemainTime", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetWeaponRemainTime)),
			new LuaMethod("IsFreeByType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.IsFreeByType)),
			new LuaMethod("IsExistsFree", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.IsExistsFree)),
			new LuaMethod("IsRmbFree", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.IsRmbFree)),
			new LuaMethod("IsGoldFree", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.IsGoldFree)),
			new LuaMethod("IsWeaponFree", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.IsWeaponFree)),
			new LuaMethod("IsExistGoldFree", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.IsExistGoldFree)),
			new LuaMethod("GetGoldFreeCount", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetGoldFreeCount)),
			new LuaMethod("GetLottoPriceByIndex", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetLottoPriceByIndex)),
			new LuaMethod("GetTenLottoOffByType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetTenLottoOffByType)),
			new LuaMethod("GetLottoPriceByType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetLottoPriceByType)),
			new LuaMethod("IsLottoFree", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.IsLottoFree)),
			new LuaMethod("GetOneWeaponLottoItemCount", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetOneWeaponLottoItemCount)),
			new LuaMethod("GetTenWeaponLottoItemCount", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetTenWeaponLottoItemCount)),
			new LuaMethod("GetLottoHeroCount", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetLottoHeroCount)),
			new LuaMethod("GetLottoCountByType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetLottoCountByType)),
			new LuaMethod("GetLottoWeaponItemCount", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetLottoWeaponItemCount)),
			new LuaMethod("CanUseLottoWeaponOne", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.CanUseLottoWeaponOne)),
			new LuaMethod("CanUseLottoWeaponTen", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.CanUseLottoWeaponTen)),
			new LuaMethod("RequestSyncLotto", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.RequestSyncLotto)),
			new LuaMethod("RequestLotto", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.RequestLotto)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap._CreateNDataLottoPackage)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.GetClassType))
		};
		// Each entry gives a getter and a setter. LottoTypeCount and NewHeroActorId pass null as
		// the setter, so only reading them is wired up from Lua; the other six properties can be
		// read and assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("SyncGoldTimer", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.get_SyncGoldTimer), new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.set_SyncGoldTimer)),
			new LuaField("SyncRmbTimer", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.get_SyncRmbTimer), new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.set_SyncRmbTimer)),
			new LuaField("SyncWeaponTimestamp", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.get_SyncWeaponTimestamp), new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.set_SyncWeaponTimestamp)),
			new LuaField("SyncGoldTimestamp", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.get_SyncGoldTimestamp), new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.set_SyncGoldTimestamp)),
			new LuaField("SyncRmbTimestamp", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.get_SyncRmbTimestamp), new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.set_SyncRmbTimestamp)),
			new LuaField("LottoTypeCount", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.get_LottoTypeCount), null),
			new LuaField("LottoType", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.get_LottoType), new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.set_LottoType)),
			new LuaField("NewHeroActorId", new LuaInterface.LuaCSFunction(NDataLottoPackageWrap.get_NewHeroActorId), null)
		};
		// Registers both tables for the C# type NDataLottoPackage under the Lua name
		// NDataLottoPackage, with NDataPackage supplied as its base type.
		LuaScriptMgr.RegisterLib(L, "NDataLottoPackage", typeof(NDataLottoPackage), regs, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// Backs NDataLottoPackage.New. It accepts no arguments at all, so it must be called with a
	/// dot. NDataLottoPackage:New() passes the library table as an argument, lua_gettop then
	/// returns 1, and the call fails with the invalid-arguments error below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNDataLottoPackage(System.IntPtr L)
	{
		int result;
		// lua_gettop gives the number of values on the stack, which for a freshly called function
		// is its argument count.
		if (LuaInterface.LuaDLL.lua_gettop(L) == 0)
		{
			NDataLottoPackage o = new NDataLottoPackage();
			// Pushes the new instance as an object; returning 1 tells Lua that exactly one result
			// is on the stack.
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			// Any argument count other than zero is reported as invalid arguments to New, and no
			// instance is created.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NDataLottoPackage.New");
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Backs GetClassType. It reads no arguments and does not check their count, so extra arguments
	/// are ignored and the cached Type is still pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, NDataLottoPackageWrap.classType);
		return 1;
	}

	/// <summary>
	/// Getter for SyncGoldTimer. The property holds an NSyncTimer object, so it is pushed with
	/// PushObject rather than the numeric Push used by the timestamp getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SyncGoldTimer(System.IntPtr L)
	{
		// Slot 1 is the object being indexed. If GetLuaObject yields null, the cast passes null
		// through without throwing, and the check below handles it.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			// A null instance produces one of two errors depending on the Lua type in slot 1. A
			// table means the member name is unknown for it; any other type is reported as
			// indexing a nil value.
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SyncGoldTimer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SyncGoldTimer on a nil value");
			}
		}
		// Reached on the normal path with a non-null instance; the single pushed value becomes the
		// result of the Lua field read.
		LuaScriptMgr.PushObject(L, nDataLottoPackage.SyncGoldTimer);
		return 1;
	}

	/// <summary>
	/// Same pattern as the gold timer getter, for SyncRmbTimer; the two error messages differ only
	/// in the member name they report.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SyncRmbTimer(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SyncRmbTimer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SyncRmbTimer on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, nDataLottoPackage.SyncRmbTimer);
		return 1;
	}

	/// <summary>
	/// Pushes the timestamp with Push rather than PushObject, so it reaches Lua as a number;
	/// set_SyncWeaponTimestamp stores a number back as a truncated int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SyncWeaponTimestamp(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SyncWeaponTimestamp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SyncWeaponTimestamp on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nDataLottoPackage.SyncWeaponTimestamp);
		return 1;
	}

	/// <summary>
	/// Gold timestamp getter. This wrapper does not link it to the SyncGoldTimer object; each is
	/// read and written independently from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SyncGoldTimestamp(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SyncGoldTimestamp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SyncGoldTimestamp on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nDataLottoPackage.SyncGoldTimestamp);
		return 1;
	}

	/// <summary>
	/// Mirrors the weapon and gold timestamp getters for SyncRmbTimestamp. Slot 1 must resolve to a
	/// NDataLottoPackage, or the read ends in one of the two Lua errors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SyncRmbTimestamp(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SyncRmbTimestamp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SyncRmbTimestamp on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nDataLottoPackage.SyncRmbTimestamp);
		return 1;
	}

	/// <summary>
	/// Getter only: there is no set_LottoTypeCount, and its field entry passes null as the setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LottoTypeCount(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name LottoTypeCount");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index LottoTypeCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nDataLottoPackage.LottoTypeCount);
		return 1;
	}

	/// <summary>
	/// Casts the enum to int before pushing, so the property reaches Lua as a number. This is the
	/// same form that set_LottoType reads back from slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LottoType(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name LottoType");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index LottoType on a nil value");
			}
		}
		LuaScriptMgr.Push(L, (int)nDataLottoPackage.LottoType);
		return 1;
	}

	/// <summary>
	/// Getter only, like LottoTypeCount; no setter is registered for NewHeroActorId.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_NewHeroActorId(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name NewHeroActorId");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index NewHeroActorId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nDataLottoPackage.NewHeroActorId);
		return 1;
	}

	/// <summary>
	/// Setter run when Lua assigns SyncGoldTimer. It checks slot 1 the same way the getters do,
	/// then takes the new value from slot 3; slot 2 is not read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SyncGoldTimer(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SyncGoldTimer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SyncGoldTimer on a nil value");
			}
		}
		// The slot 3 value is fetched through GetNetObject as an NSyncTimer and cast before it
		// replaces the instance's timer.
		nDataLottoPackage.SyncGoldTimer = (NSyncTimer)LuaScriptMgr.GetNetObject(L, 3, typeof(NSyncTimer));
		return 0;
	}

	/// <summary>
	/// Same as set_SyncGoldTimer, but for SyncRmbTimer. It returns 0 because an assignment hands no
	/// values back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SyncRmbTimer(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SyncRmbTimer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SyncRmbTimer on a nil value");
			}
		}
		nDataLottoPackage.SyncRmbTimer = (NSyncTimer)LuaScriptMgr.GetNetObject(L, 3, typeof(NSyncTimer));
		return 0;
	}

	/// <summary>
	/// Stores the weapon timestamp; the same slot 1 checks apply as for every accessor in this
	/// wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SyncWeaponTimestamp(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SyncWeaponTimestamp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SyncWeaponTimestamp on a nil value");
			}
		}
		// The cast truncates the Lua number toward zero: for example, 1700.9 is stored as 1700 and
		// -2.5 as -2.
		nDataLottoPackage.SyncWeaponTimestamp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Gold timestamp setter; it converts the value the same way as the weapon timestamp setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SyncGoldTimestamp(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SyncGoldTimestamp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SyncGoldTimestamp on a nil value");
			}
		}
		nDataLottoPackage.SyncGoldTimestamp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Rmb timestamp setter, following the same read-check-truncate-assign steps as the other two
	/// timestamp setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SyncRmbTimestamp(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SyncRmbTimestamp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SyncRmbTimestamp on a nil value");
			}
		}
		nDataLottoPackage.SyncRmbTimestamp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Lets Lua change the current LottoType by assigning a number to the property.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LottoType(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)obj;
		if (nDataLottoPackage == null)
		{
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name LottoType");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index LottoType on a nil value");
			}
		}
		// The number is truncated to int and cast to the enum without checking that it names a
		// defined member, so a value such as 99 is stored as it is.
		nDataLottoPackage.LottoType = (com.norbelio.common.proto.client.LottoType)((int)LuaScriptMgr.GetNumber(L, 3));
		return 0;
	}

	/// <summary>
	/// CheckArgsCount counts the instance too, so an expected count of 1 means a colon-syntax call
	/// with no further arguments. GetNetObjectSelf then takes the instance from slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLottoType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoType lottoType = nDataLottoPackage.GetLottoType();
		LuaScriptMgr.Push(L, lottoType);
		return 1;
	}

	/// <summary>
	/// Returns the RPC-side type, which is a different enum from LottoType. IsLottoFree,
	/// GetLottoCountByType and RequestLotto take values of this RPC enum, while IsFreeByType,
	/// GetIndexByLottoType and the by-type award and price lookups take LottoType.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLottoRpcType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoRPCType lottoRpcType = nDataLottoPackage.GetLottoRpcType();
		LuaScriptMgr.Push(L, lottoRpcType);
		return 1;
	}

	/// <summary>
	/// Forwards the call and returns 0, so Lua receives no values; any effect stays inside the
	/// instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckLottoCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		nDataLottoPackage.CheckLottoCount();
		return 0;
	}

	/// <summary>
	/// Takes two arguments, the instance and an index number. The index is truncated to int before
	/// it is forwarded, and the wrapper does no range check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLottoIndex(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		nDataLottoPackage.SetLottoIndex(index);
		return 0;
	}

	/// <summary>
	/// Pushes the bool result as a single Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CanGotoRight(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.CanGotoRight();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Counterpart of CanGotoRight, with the same single-argument check and bool result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CanGotoLeft(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.CanGotoLeft();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Slot 2 must hold a SyncLottoTimeResponse. Unlike the numeric arguments, it is fetched by
	/// type with GetNetObject and then cast before being passed to the instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitData(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.SyncLottoTimeResponse syncLottoData = (com.norbelio.common.proto.client.SyncLottoTimeResponse)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.SyncLottoTimeResponse));
		nDataLottoPackage.InitData(syncLottoData);
		return 0;
	}

	/// <summary>
	/// Pushes the returned List&lt;LottoAwardsListData&gt; through PushObject, the same path used
	/// for the other object results in this wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetOneLottoStuffAndCard(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		System.Collections.Generic.List<LottoAwardsListData> oneLottoStuffAndCard = nDataLottoPackage.GetOneLottoStuffAndCard();
		LuaScriptMgr.PushObject(L, oneLottoStuffAndCard);
		return 1;
	}

	/// <summary>
	/// Takes the instance alone and pushes the bool the instance returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetIsNewUnder(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool isNewUnder = nDataLottoPackage.GetIsNewUnder();
		LuaScriptMgr.Push(L, isNewUnder);
		return 1;
	}

	/// <summary>
	/// The result is a non-generic ArrayList, so its elements are typed only as object when Lua
	/// code reads them through the list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnderHeroAwardsList(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		System.Collections.ArrayList underHeroAwardsList = nDataLottoPackage.GetUnderHeroAwardsList();
		LuaScriptMgr.PushObject(L, underHeroAwardsList);
		return 1;
	}

	/// <summary>
	/// Index-to-type lookup. GetIndexByLottoType below maps the other way, and both take and return
	/// plain numbers on the Lua side.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLottoTypeByIndex(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.LottoType lottoTypeByIndex = nDataLottoPackage.GetLottoTypeByIndex(index);
		LuaScriptMgr.Push(L, lottoTypeByIndex);
		return 1;
	}

	/// <summary>
	/// The number in slot 2 is cast to LottoType without a range check before the existence test
	/// runs on the instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsExistLottoType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoType type = (com.norbelio.common.proto.client.LottoType)((int)LuaScriptMgr.GetNumber(L, 2));
		bool value = nDataLottoPackage.IsExistLottoType(type);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Pushes the int index the instance returns for the given type. Any value it uses for a type
	/// with no index is passed to Lua unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetIndexByLottoType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoType lottoType = (com.norbelio.common.proto.client.LottoType)((int)LuaScriptMgr.GetNumber(L, 2));
		int value = nDataLottoPackage.GetIndexByLottoType(lottoType);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Pushes the LottoAwards object found at the truncated index, via PushObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLottoAwardsByIndex(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.LottoAwards lottoAwardsByIndex = nDataLottoPackage.GetLottoAwardsByIndex(index);
		LuaScriptMgr.PushObject(L, lottoAwardsByIndex);
		return 1;
	}

	/// <summary>
	/// Same as GetLottoAwardsByIndex, but keyed by a LottoType cast from the number in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLottoAwardsByType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoType type = (com.norbelio.common.proto.client.LottoType)((int)LuaScriptMgr.GetNumber(L, 2));
		com.norbelio.common.proto.client.LottoAwards lottoAwardsByType = nDataLottoPackage.GetLottoAwardsByType(type);
		LuaScriptMgr.PushObject(L, lottoAwardsByType);
		return 1;
	}

	/// <summary>
	/// Takes the instance alone and returns the instance's bool as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsUnlockVipLotto(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.IsUnlockVipLotto();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Takes the instance alone and pushes the bool the instance reports.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsExistFirstRmbLotto(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.IsExistFirstRmbLotto();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Pushes the int returned by the instance; its unit is whatever GetRmbRemainTime on the
	/// instance uses, and this wrapper does not convert it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRmbRemainTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int rmbRemainTime = nDataLottoPackage.GetRmbRemainTime();
		LuaScriptMgr.Push(L, rmbRemainTime);
		return 1;
	}

	/// <summary>
	/// Gold variant of the remaining-time query, pushed as an int with no conversion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetGoldRemainTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int goldRemainTime = nDataLottoPackage.GetGoldRemainTime();
		LuaScriptMgr.Push(L, goldRemainTime);
		return 1;
	}

	/// <summary>
	/// Weapon variant of the remaining-time query, with the same pass-through behavior.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetWeaponRemainTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int weaponRemainTime = nDataLottoPackage.GetWeaponRemainTime();
		LuaScriptMgr.Push(L, weaponRemainTime);
		return 1;
	}

	/// <summary>
	/// Takes a LottoType number in slot 2, unlike IsLottoFree, which takes a LottoRPCType number. A
	/// number meant for one enum is not checked against the other.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsFreeByType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoType type = (com.norbelio.common.proto.client.LottoType)((int)LuaScriptMgr.GetNumber(L, 2));
		bool value = nDataLottoPackage.IsFreeByType(type);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Takes the instance alone and pushes the combined free check as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsExistsFree(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.IsExistsFree();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Returns the Rmb-specific free flag from the instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsRmbFree(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.IsRmbFree();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Returns the gold-specific free flag from the instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsGoldFree(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.IsGoldFree();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Returns the weapon-specific free flag from the instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsWeaponFree(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.IsWeaponFree();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Pushes the instance's bool for IsExistGoldFree; the count itself comes from
	/// GetGoldFreeCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsExistGoldFree(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.IsExistGoldFree();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Pushes the int count from the instance unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetGoldFreeCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int goldFreeCount = nDataLottoPackage.GetGoldFreeCount();
		LuaScriptMgr.Push(L, goldFreeCount);
		return 1;
	}

	/// <summary>
	/// Takes three arguments in order: the instance, the index, and the isTen boolean. For example,
	/// pkg:GetLottoPriceByIndex(0, true) forwards index 0 with isTen true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLottoPriceByIndex(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		// GetBoolean reads slot 3 as the isTen flag passed to the instance.
		bool isTen = LuaScriptMgr.GetBoolean(L, 3);
		int lottoPriceByIndex = nDataLottoPackage.GetLottoPriceByIndex(index, isTen);
		LuaScriptMgr.Push(L, lottoPriceByIndex);
		return 1;
	}

	/// <summary>
	/// Takes a LottoType number in slot 2 and pushes the int result for the ten-draw case.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTenLottoOffByType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoType lottoType = (com.norbelio.common.proto.client.LottoType)((int)LuaScriptMgr.GetNumber(L, 2));
		int tenLottoOffByType = nDataLottoPackage.GetTenLottoOffByType(lottoType);
		LuaScriptMgr.Push(L, tenLottoOffByType);
		return 1;
	}

	/// <summary>
	/// Keyed by LottoType instead of index, with the same three-slot layout: the instance, then the
	/// type number, then the isTen boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLottoPriceByType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoType lottoType = (com.norbelio.common.proto.client.LottoType)((int)LuaScriptMgr.GetNumber(L, 2));
		bool isTen = LuaScriptMgr.GetBoolean(L, 3);
		int lottoPriceByType = nDataLottoPackage.GetLottoPriceByType(lottoType, isTen);
		LuaScriptMgr.Push(L, lottoPriceByType);
		return 1;
	}

	/// <summary>
	/// Slot 2 is cast to LottoRPCType, not LottoType, so callers must pass an RPC type number here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsLottoFree(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoRPCType type = (com.norbelio.common.proto.client.LottoRPCType)((int)LuaScriptMgr.GetNumber(L, 2));
		bool value = nDataLottoPackage.IsLottoFree(type);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Takes the instance alone and pushes the int item count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetOneWeaponLottoItemCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int oneWeaponLottoItemCount = nDataLottoPackage.GetOneWeaponLottoItemCount();
		LuaScriptMgr.Push(L, oneWeaponLottoItemCount);
		return 1;
	}

	/// <summary>
	/// Ten-draw counterpart of GetOneWeaponLottoItemCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTenWeaponLottoItemCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int tenWeaponLottoItemCount = nDataLottoPackage.GetTenWeaponLottoItemCount();
		LuaScriptMgr.Push(L, tenWeaponLottoItemCount);
		return 1;
	}

	/// <summary>
	/// Pushes the int hero count from the instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLottoHeroCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int lottoHeroCount = nDataLottoPackage.GetLottoHeroCount();
		LuaScriptMgr.Push(L, lottoHeroCount);
		return 1;
	}

	/// <summary>
	/// Slot 2 is cast to LottoRPCType before the count lookup; the result is pushed as an int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLottoCountByType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoRPCType types = (com.norbelio.common.proto.client.LottoRPCType)((int)LuaScriptMgr.GetNumber(L, 2));
		int lottoCountByType = nDataLottoPackage.GetLottoCountByType(types);
		LuaScriptMgr.Push(L, lottoCountByType);
		return 1;
	}

	/// <summary>
	/// Takes the instance alone and pushes the weapon item count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLottoWeaponItemCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		int lottoWeaponItemCount = nDataLottoPackage.GetLottoWeaponItemCount();
		LuaScriptMgr.Push(L, lottoWeaponItemCount);
		return 1;
	}

	/// <summary>
	/// Pushes the instance's bool for a single weapon draw.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CanUseLottoWeaponOne(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.CanUseLottoWeaponOne();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Pushes the instance's bool for a ten-weapon draw.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CanUseLottoWeaponTen(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		bool value = nDataLottoPackage.CanUseLottoWeaponTen();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Slot 2 must be a Lua function. It is fetched as a LuaFunction and handed to the instance,
	/// which decides when and whether to call it; the wrapper itself returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestSyncLotto(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		LuaInterface.LuaFunction luafunc = LuaScriptMgr.GetLuaFunction(L, 2);
		nDataLottoPackage.RequestSyncLotto(luafunc);
		return 0;
	}

	/// <summary>
	/// Takes five arguments in fixed order: the instance, a LottoRPCType number, the isTen and
	/// isFreeLotto booleans, and a callback. For example, pkg:RequestLotto(t, true, false, cb)
	/// fills slots 2 to 5 with t, true, false and cb. Swapping the two booleans changes the request
	/// without any error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestLotto(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		NDataLottoPackage nDataLottoPackage = (NDataLottoPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLottoPackage");
		com.norbelio.common.proto.client.LottoRPCType lottoType = (com.norbelio.common.proto.client.LottoRPCType)((int)LuaScriptMgr.GetNumber(L, 2));
		bool isTen = LuaScriptMgr.GetBoolean(L, 3);
		bool isFreeLotto = LuaScriptMgr.GetBoolean(L, 4);
		LuaInterface.LuaFunction luafunc = LuaScriptMgr.GetLuaFunction(L, 5);
		nDataLottoPackage.RequestLotto(lottoType, isTen, isFreeLotto, luafunc);
		return 0;
	}
}
