/*
 * Exposes NDataTalentPackage to Lua scripts through the LuaInterface binding layer. Register
 * builds a table of Lua names paired with static C# callbacks and passes it to
 * LuaScriptMgr.RegisterLib under the Lua name NDataTalentPackage, with NDataPackage given as the
 * parent type. Each callback follows one pattern: check how many values are on the Lua stack, read
 * the receiver from slot 1, convert the remaining slots to C# values, call the instance method,
 * push any result and return the number of values pushed. Scripts reach these callbacks only
 * through the library that Register creates.
 */
using System;
using LuaInterface;

public class NDataTalentPackageWrap
{
	public NDataTalentPackageWrap()
	{
	}

	/// <summary>
	/// Cached once per class; GetClassType pushes this Type object to Lua.
	/// </summary>
	private static Type classType = typeof(NDataTalentPackage);

	/// <summary>
	/// L is the native Lua state pointer that the library is registered into.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry maps a Lua-visible name to its callback; "New" maps to
		// _CreateNDataTalentPackage, so scripts build instances with NDataTalentPackage.New().
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetData", new LuaCSFunction(SetData)),
			new LuaMethod("GetAllPlayerTalentInfoByType", new LuaCSFunction(GetAllPlayerTalentInfoByType)),
			new LuaMethod("GetSysTalentAttrBySysTalentIdAndQuality", new LuaCSFunction(GetSysTalentAttrBySysTalentIdAndQuality)),
			new LuaMethod("GetPlayerTalentInfoBySysTalentID", new LuaCSFunction(GetPlayerTalentInfoBySysTalentID)),
			new LuaMethod("GetSysTalentInfoByIndexAndType", new LuaCSFunction(GetSysTalentInfoByIndexAndType)),
			new LuaMethod("GetSysTalentAttrInfoByType", new LuaCSFunction(GetSysTalentAttrInfoByType)),
			new LuaMethod("ReplacePlayerTalentInfo", new LuaCSFunction(ReplacePlayerTalentInfo)),
			new LuaMethod("GetTalentCountByQuality", new LuaCSFunction(GetTalentCountByQuality)),
			new LuaMethod("DamageRatioByTalent", new LuaCSFunction(DamageRatioByTalent)),
			new LuaMethod("IsDirtyToGuideInterface", new LuaCSFunction(IsDirtyToGuideInterface)),
			new LuaMethod("IsDirtyToLobbyMenu", new LuaCSFunction(IsDirtyToLobbyMenu)),
			new LuaMethod("IsDirtyToLevelUp", new LuaCSFunction(IsDirtyToLevelUp)),
			new LuaMethod("IsDirtyToQualityUp", new LuaCSFunction(IsDirtyToQualityUp)),
			new LuaMethod("New", new LuaCSFunction(_CreateNDataTalentPackage)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// No fields or properties are exposed, so an empty array is passed.
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "NDataTalentPackage", typeof(NDataTalentPackage), regs, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// This attribute lets native Lua code call the static method on ahead-of-time compiled Mono
	/// platforms; every callback below carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNDataTalentPackage(IntPtr L)
	{
		// lua_gettop returns how many arguments the script passed, so New() gives 0 and New(x)
		// gives 1.
		int count = LuaDLL.lua_gettop(L);

		// Only the zero-argument form is accepted; any argument sends the call to the error
		// branch.
		if (count == 0)
		{
			NDataTalentPackage obj = new NDataTalentPackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error for the calling script; the following return only
			// satisfies the C# signature.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataTalentPackage.New");
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		// Exactly two stack values are required: the receiver supplied by obj:SetData(x) and the
		// single data argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		// GetVarObject accepts any Lua value and hands it to SetData as a plain object.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetData(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAllPlayerTalentInfoByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		// Lua numbers arrive as doubles and the cast truncates toward zero, so 2.7 becomes type 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetAllPlayerTalentInfoByType(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSysTalentAttrBySysTalentIdAndQuality(IntPtr L)
	{
		// Three slots: the receiver, the talent id and the quality, both converted to int in that
		// order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		NSysTalentAttrInfo o = obj.GetSysTalentAttrBySysTalentIdAndQuality(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPlayerTalentInfoBySysTalentID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.PlayerTalentInfo0 o = obj.GetPlayerTalentInfoBySysTalentID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSysTalentInfoByIndexAndType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		NSysTalentInfo o = obj.GetSysTalentInfoByIndexAndType(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSysTalentAttrInfoByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		// Unlike the other type arguments, this one is read as a string.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Collections.ArrayList o = obj.GetSysTalentAttrInfoByType(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReplacePlayerTalentInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		// Slot 2 must hold a wrapped .NET object of the talent message type, which is fetched and
		// cast before being passed on.
		com.norbelio.common.proto.client.PlayerTalentInfo0 arg0 = (com.norbelio.common.proto.client.PlayerTalentInfo0)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.PlayerTalentInfo0));
		obj.ReplacePlayerTalentInfo(arg0);
		// Nothing is pushed, so the Lua call yields no values.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTalentCountByQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetTalentCountByQuality(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DamageRatioByTalent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		// Both actors are read with GetUnityObject because NActor is handled as a Unity object;
		// slot 2 comes first and slot 3 second in the call.
		NActor arg0 = (NActor)LuaScriptMgr.GetUnityObject(L, 2, typeof(NActor));
		NActor arg1 = (NActor)LuaScriptMgr.GetUnityObject(L, 3, typeof(NActor));
		float o = obj.DamageRatioByTalent(arg0, arg1);
		// The float ratio reaches Lua as a number.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsDirtyToGuideInterface(IntPtr L)
	{
		// Only the receiver is expected, so obj:IsDirtyToGuideInterface() must be called with no
		// extra arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		bool o = obj.IsDirtyToGuideInterface();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsDirtyToLobbyMenu(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		// Slots 2 and 3 are read as booleans and passed in the same order.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		bool o = obj.IsDirtyToLobbyMenu(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsDirtyToLevelUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		// The level value is truncated to int the same way as other numeric arguments.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsDirtyToLevelUp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsDirtyToQualityUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataTalentPackage obj = (NDataTalentPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataTalentPackage");
		// Same int truncation as above; the boolean result is pushed as the single return value.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsDirtyToQualityUp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
