/*
 * Exposes NActorInfo to Lua as a library named NActorInfo, registered over NDataElement. Register
 * supplies one instance method, IntroduceEx, along with a zero-argument constructor, a class-type
 * query and fourteen properties whose setters are null. Each getter resolves slot 1 to an
 * NActorInfo and raises a member or nil error if that fails; otherwise it pushes the property
 * value. Enum-valued properties cross to Lua as integers, and ActorPoints crosses as an array.
 */
using System;
using LuaInterface;

public class NActorInfoWrap
{
	/// <summary>
	/// Type returned by GetClassType, computed once when the class is initialised.
	/// </summary>
	static Type classType = typeof(NActorInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IntroduceEx", IntroduceEx),
			new LuaMethod("New", _CreateNActorInfo),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// A null setter registers no assignment handler, so every property here is read-only from
		// Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Name", get_Name, null),
			new LuaField("Introduce", get_Introduce, null),
			new LuaField("UIIcon", get_UIIcon, null),
			new LuaField("Effect", get_Effect, null),
			new LuaField("Decorate", get_Decorate, null),
			new LuaField("Feature", get_Feature, null),
			new LuaField("Audio", get_Audio, null),
			new LuaField("ModelPrefab", get_ModelPrefab, null),
			new LuaField("MoveID", get_MoveID, null),
			new LuaField("ActorType", get_ActorType, null),
			new LuaField("PhysxType", get_PhysxType, null),
			new LuaField("SizeType", get_SizeType, null),
			new LuaField("ActorPoints", get_ActorPoints, null),
			new LuaField("ClassType", get_ClassType, null),
		};

		LuaScriptMgr.RegisterLib(L, "NActorInfo", typeof(NActorInfo), regs, fields, typeof(NDataElement));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNActorInfo(IntPtr L)
	{
		// Only a call with no arguments builds an object. NActorInfo.New() gives a count of 0 and
		// pushes a fresh instance, while NActorInfo.New(1) raises the error below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NActorInfo obj = new NActorInfo();
			// PushObject hands the new instance to Lua as the one returned value.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else 
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NActorInfo.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		// When slot 1 is not an NActorInfo, a table there means the script asked for a name this
		// wrapper does not serve, and any other value is reported as indexing nil. Every getter
		// below follows the same pattern.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Name");
			else
				LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Introduce(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Introduce");
			else
				LuaDLL.luaL_error(L, "attempt to index Introduce on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Introduce);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UIIcon");
			else
				LuaDLL.luaL_error(L, "attempt to index UIIcon on a nil value");
		}

		LuaScriptMgr.Push(L, obj.UIIcon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Effect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Effect");
			else
				LuaDLL.luaL_error(L, "attempt to index Effect on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Effect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Decorate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Decorate");
			else
				LuaDLL.luaL_error(L, "attempt to index Decorate on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Decorate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Feature(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Feature");
			else
				LuaDLL.luaL_error(L, "attempt to index Feature on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Feature);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Audio(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Audio");
			else
				LuaDLL.luaL_error(L, "attempt to index Audio on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Audio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ModelPrefab(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ModelPrefab");
			else
				LuaDLL.luaL_error(L, "attempt to index ModelPrefab on a nil value");
		}

		LuaScriptMgr.Push(L, obj.ModelPrefab);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MoveID");
			else
				LuaDLL.luaL_error(L, "attempt to index MoveID on a nil value");
		}

		LuaScriptMgr.Push(L, obj.MoveID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActorType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ActorType");
			else
				LuaDLL.luaL_error(L, "attempt to index ActorType on a nil value");
		}

		// ActorType is cast to int, so Lua receives the enum's numeric value and scripts compare
		// against numbers rather than names.
		LuaScriptMgr.Push(L, (int)obj.ActorType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysxType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PhysxType");
			else
				LuaDLL.luaL_error(L, "attempt to index PhysxType on a nil value");
		}

		// Cast to int for the same reason as ActorType.
		LuaScriptMgr.Push(L, (int)obj.PhysxType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SizeType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SizeType");
			else
				LuaDLL.luaL_error(L, "attempt to index SizeType on a nil value");
		}

		// Cast to int for the same reason as ActorType.
		LuaScriptMgr.Push(L, (int)obj.SizeType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActorPoints(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ActorPoints");
			else
				LuaDLL.luaL_error(L, "attempt to index ActorPoints on a nil value");
		}

		// ActorPoints is the only property pushed through PushArray rather than Push.
		LuaScriptMgr.PushArray(L, obj.ActorPoints);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ClassType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorInfo obj = (NActorInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ClassType");
			else
				LuaDLL.luaL_error(L, "attempt to index ClassType on a nil value");
		}

		// Cast to int for the same reason as ActorType.
		LuaScriptMgr.Push(L, (int)obj.ClassType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntroduceEx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The receiver is fetched with GetNetObjectSelf, unlike the Unity-object lookup used by
		// the NActorIcon wrapper.
		NActorInfo obj = (NActorInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NActorInfo");
		// The argument is truncated toward zero from a Lua number, so 2.7 becomes 2; IntroduceEx's
		// string then goes back to Lua as the single result.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.IntroduceEx(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
