/*
 * Gives Lua scripts read and write access to the ten stat fields of OneRankRuneInfo, plus a
 * no-argument constructor and a class-type query. Register lists each field with its getter and
 * setter, and RegisterLib installs them under the Lua name OneRankRuneInfo. Every accessor follows
 * one pattern: fetch the object at stack index 1 and raise a Lua error naming the field when none
 * is found. A getter then pushes the field and returns 1; a setter stores the number from index 3
 * and returns 0. Exp and ReturnExp are written through int casts; the other eight fields go
 * through float casts.
 */
using System;
using LuaInterface;

public class OneRankRuneInfoWrap {
	public static void Register(System.IntPtr L) {
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("New", _CreateOneRankRuneInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each string is the exact C# member name its getter and setter use, so renaming a member
		// means changing the string and both accessors together.
		LuaField[] fields = new LuaField[] {
			new LuaField("Exp", get_Exp, set_Exp),
			new LuaField("Blood", get_Blood, set_Blood),
			new LuaField("PhysicsAttack", get_PhysicsAttack, set_PhysicsAttack),
			new LuaField("MagicAttack", get_MagicAttack, set_MagicAttack),
			new LuaField("PhysicsCrit", get_PhysicsCrit, set_PhysicsCrit),
			new LuaField("MagicCrit", get_MagicCrit, set_MagicCrit),
			new LuaField("PhysicsDefend", get_PhysicsDefend, set_PhysicsDefend),
			new LuaField("MagicDefend", get_MagicDefend, set_MagicDefend),
			new LuaField("ReturnExp", get_ReturnExp, set_ReturnExp),
			new LuaField("GrowUpValue", get_GrowUpValue, set_GrowUpValue),
		};

		LuaScriptMgr.RegisterLib(L, "OneRankRuneInfo", typeof(OneRankRuneInfo), methods, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOneRankRuneInfo(IntPtr L) {
		// lua_gettop counts the values the call passed, and only zero is accepted: New() pushes a
		// new OneRankRuneInfo, while New(1) reaches the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			OneRankRuneInfo obj = new OneRankRuneInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// luaL_error raises a Lua error; the return 0 below only completes the int-returning
		// signature.
		LuaDLL.luaL_error(L, "invalid arguments to method: OneRankRuneInfo.New");
		return 0;
	}

	/// <summary>
	/// Stored once, so every GetClassType call pushes the same Type instance.
	/// </summary>
	static System.Type classType = typeof(OneRankRuneInfo);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType (IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Exp(IntPtr L)
	{
		// GetLuaObject resolves stack slot 1, the value the script indexed, to the .NET object
		// behind it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 gets the unknown-member message; nil or any other type gets the
			// nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Exp");
			else
				LuaDLL.luaL_error(L, "attempt to index Exp on a nil value");
		}

		// Push picks the overload that matches the C# type of Exp, leaving one value on the stack
		// for the script.
		LuaScriptMgr.Push(L, obj.Exp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Blood(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Blood");
			else
				LuaDLL.luaL_error(L, "attempt to index Blood on a nil value");
		}

		// Returns one result, Blood, after the same null check and error messages as get_Exp.
		LuaScriptMgr.Push(L, obj.Blood);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAttack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PhysicsAttack");
			else
				LuaDLL.luaL_error(L, "attempt to index PhysicsAttack on a nil value");
		}

		// PhysicsAttack is pushed as the single return value for a read such as
		// info.PhysicsAttack.
		LuaScriptMgr.Push(L, obj.PhysicsAttack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicAttack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MagicAttack");
			else
				LuaDLL.luaL_error(L, "attempt to index MagicAttack on a nil value");
		}

		// Only the field value is pushed; slot 1 still holds the object, but Lua takes just the
		// one result counted by the return.
		LuaScriptMgr.Push(L, obj.MagicAttack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsCrit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PhysicsCrit");
			else
				LuaDLL.luaL_error(L, "attempt to index PhysicsCrit on a nil value");
		}

		// Same read path as the other getters; only the field name in the errors and the pushed
		// member differ.
		LuaScriptMgr.Push(L, obj.PhysicsCrit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicCrit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MagicCrit");
			else
				LuaDLL.luaL_error(L, "attempt to index MagicCrit on a nil value");
		}

		// Pushes MagicCrit and reports one result.
		LuaScriptMgr.Push(L, obj.MagicCrit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsDefend(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PhysicsDefend");
			else
				LuaDLL.luaL_error(L, "attempt to index PhysicsDefend on a nil value");
		}

		// Reading PhysicsDefend on a nil value fails above with the nil-index message before this
		// push.
		LuaScriptMgr.Push(L, obj.PhysicsDefend);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicDefend(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MagicDefend");
			else
				LuaDLL.luaL_error(L, "attempt to index MagicDefend on a nil value");
		}

		// Pushes MagicDefend as the lone return value.
		LuaScriptMgr.Push(L, obj.MagicDefend);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReturnExp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ReturnExp");
			else
				LuaDLL.luaL_error(L, "attempt to index ReturnExp on a nil value");
		}

		// ReturnExp is pushed through the Push overload for its C# type, like Exp.
		LuaScriptMgr.Push(L, obj.ReturnExp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GrowUpValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GrowUpValue");
			else
				LuaDLL.luaL_error(L, "attempt to index GrowUpValue on a nil value");
		}

		// Last getter; GrowUpValue is pushed and 1 is returned.
		LuaScriptMgr.Push(L, obj.GrowUpValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Exp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Exp");
			else
				LuaDLL.luaL_error(L, "attempt to index Exp on a nil value");
		}

		// Slot 2 holds the field name from the assignment, so the new value comes from slot 3. The
		// int cast truncates toward zero, so 12.9 is stored as 12 and -12.9 as -12.
		obj.Exp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Blood(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Blood");
			else
				LuaDLL.luaL_error(L, "attempt to index Blood on a nil value");
		}

		// Blood is narrowed to float, so a value such as 0.1 is stored as the nearest float rather
		// than the exact double.
		obj.Blood = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsAttack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PhysicsAttack");
			else
				LuaDLL.luaL_error(L, "attempt to index PhysicsAttack on a nil value");
		}

		// The value is read from slot 3 and narrowed to float; returning 0 tells Lua the
		// assignment produced no result.
		obj.PhysicsAttack = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MagicAttack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MagicAttack");
			else
				LuaDLL.luaL_error(L, "attempt to index MagicAttack on a nil value");
		}

		// A table or nil in slot 1 fails above with the matching message before this assignment
		// runs.
		obj.MagicAttack = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsCrit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PhysicsCrit");
			else
				LuaDLL.luaL_error(L, "attempt to index PhysicsCrit on a nil value");
		}

		// PhysicsCrit takes the float-narrowed number from slot 3.
		obj.PhysicsCrit = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MagicCrit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MagicCrit");
			else
				LuaDLL.luaL_error(L, "attempt to index MagicCrit on a nil value");
		}

		// MagicCrit is narrowed to float like the other combat stats.
		obj.MagicCrit = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsDefend(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PhysicsDefend");
			else
				LuaDLL.luaL_error(L, "attempt to index PhysicsDefend on a nil value");
		}

		// PhysicsDefend stores the slot 3 number after the float cast; the setter returns no
		// values.
		obj.PhysicsDefend = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MagicDefend(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MagicDefend");
			else
				LuaDLL.luaL_error(L, "attempt to index MagicDefend on a nil value");
		}

		// MagicDefend follows the same float path as PhysicsDefend.
		obj.MagicDefend = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReturnExp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ReturnExp");
			else
				LuaDLL.luaL_error(L, "attempt to index ReturnExp on a nil value");
		}

		// ReturnExp, like Exp, goes through an int cast, so an assignment of 7.5 stores 7.
		obj.ReturnExp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GrowUpValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRankRuneInfo obj = (OneRankRuneInfo)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GrowUpValue");
			else
				LuaDLL.luaL_error(L, "attempt to index GrowUpValue on a nil value");
		}

		// GrowUpValue is the last of the eight float-cast fields; the setter pushes nothing and
		// returns 0.
		obj.GrowUpValue = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
