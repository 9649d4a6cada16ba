/*
 * Exposes the NManagerSoundEffect component to Lua scripts through LuaInterface. Register builds
 * one table of method callbacks and one of field accessors and passes both to
 * LuaScriptMgr.RegisterLib under the Lua name "NManagerSoundEffect", with MonoBehaviour given as
 * the base type. Each callback reads its arguments from the Lua stack L, where slot 1 holds the
 * receiver. It converts them to C# types, calls the matching member, pushes any result, and
 * returns how many values it pushed. The field accessors share one pattern for a missing receiver,
 * while the methods fetch their receiver through GetUnityObjectSelf.
 */
using System;
using LuaInterface;

public class NManagerSoundEffectWrap
{
	/// <summary>
	/// Pairs each Lua-visible name with a static callback; a name absent from these arrays cannot
	/// be reached from Lua through this class.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetUsuallySound", GetUsuallySound),
			new LuaMethod("PlayUsuallySound", PlayUsuallySound),
			new LuaMethod("PlaySound", PlaySound),
			new LuaMethod("PlayGameSound", PlayGameSound),
			new LuaMethod("PlayBGMSound", PlayBGMSound),
			new LuaMethod("SetStopSoundBySoundName", SetStopSoundBySoundName),
			new LuaMethod("PlayerHeroSound", PlayerHeroSound),
			new LuaMethod("PlayGuideSound", PlayGuideSound),
			new LuaMethod("ClearSound", ClearSound),
			new LuaMethod("New", _CreateNManagerSoundEffect),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry supplies a getter and a setter; Instance is given a null setter, so Lua can
		// read the shared instance but this class offers no way to assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ListUsuallySound", get_ListUsuallySound, set_ListUsuallySound),
			new LuaField("volume", get_volume, set_volume),
			new LuaField("pitch", get_pitch, set_pitch),
			new LuaField("heroSource", get_heroSource, set_heroSource),
			new LuaField("OpenSound", get_OpenSound, set_OpenSound),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "NManagerSoundEffect", typeof(NManagerSoundEffect), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to "New", so a Lua attempt to construct the component raises a Lua error instead of
	/// creating one; the return value only satisfies the callback signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNManagerSoundEffect(IntPtr L)
	{
		LuaDLL.luaL_error(L, "NManagerSoundEffect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type rather than an instance, so Lua receives the same type
		// object on every call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	static Type classType = typeof(NManagerSoundEffect);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ListUsuallySound(IntPtr L)
	{
		// Slot 1 is the object whose field is being read; the cast yields null when nothing usable
		// is there.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)o;
		// A null receiver is reported one of two ways: a plain Lua table at slot 1 means the
		// member does not exist on it, while anything else is treated as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ListUsuallySound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ListUsuallySound on a nil value");
			}
		}
		// The list goes through PushObject as a reference, so Lua code that changes its contents
		// changes the component's own list.
		LuaScriptMgr.PushObject(L, obj.ListUsuallySound);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_volume(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name volume");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index volume on a nil value");
			}
		}
		// The float is pushed as a Lua number; get_pitch and get_OpenSound follow the same pattern
		// for their own types.
		LuaScriptMgr.Push(L, obj.volume);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pitch(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pitch");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pitch on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.pitch);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_heroSource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name heroSource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index heroSource on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.heroSource);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OpenSound(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OpenSound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OpenSound on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.OpenSound);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Instance is static, so unlike the other getters there is no receiver to check and
		// nothing is read from the stack.
		LuaScriptMgr.Push(L, NManagerSoundEffect.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ListUsuallySound(IntPtr L)
	{
		// The setters repeat the getters' null-receiver checks with the same messages, so Lua sees
		// the same errors when reading or assigning.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ListUsuallySound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ListUsuallySound on a nil value");
			}
		}
		// The new value is read from slot 3, the slot after the receiver and the field key in a
		// Lua assignment, and converted to a List of SoundClip.
		obj.ListUsuallySound = (System.Collections.Generic.List<SoundClip>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<SoundClip>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_volume(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name volume");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index volume on a nil value");
			}
		}
		// GetNumber yields a double and the cast narrows it to float, so a value such as 0.1 is
		// stored as the nearest float rather than exactly.
		obj.volume = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pitch(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pitch");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pitch on a nil value");
			}
		}
		obj.pitch = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_heroSource(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name heroSource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index heroSource on a nil value");
			}
		}
		// GetUnityObject is asked for an AudioSource, so the value at slot 3 is resolved as that
		// Unity type before assignment.
		obj.heroSource = (UnityEngine.AudioSource)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioSource));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OpenSound(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OpenSound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OpenSound on a nil value");
			}
		}
		// Whatever sits in slot 3 is converted by GetBoolean and replaces the flag.
		obj.OpenSound = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUsuallySound(IntPtr L)
	{
		// Two stack values are required: the receiver plus the enum argument; any other count is
		// rejected before the receiver is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerSoundEffect obj = (NManagerSoundEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerSoundEffect");
		// The Lua number is truncated to int and then cast to UsuallySound; for example, 2.7
		// becomes 2. The enum cast itself does not check that the value names a defined member.
		UsuallySound arg0 = (UsuallySound)(int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.AudioClip o = obj.GetUsuallySound(arg0);
		// The clip returned by the component is pushed as the single result; a null clip reaches
		// Lua as whatever Push produces for null.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayUsuallySound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerSoundEffect obj = (NManagerSoundEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerSoundEffect");
		// Uses the same number-to-enum conversion as GetUsuallySound but pushes nothing, hence the
		// return of 0.
		UsuallySound arg0 = (UsuallySound)(int)LuaScriptMgr.GetNumber(L, 2);
		obj.PlayUsuallySound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerSoundEffect obj = (NManagerSoundEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerSoundEffect");
		// The second stack slot is read as a string and passed through unchanged; the remaining
		// string-taking methods below share this exact shape.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.PlaySound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayGameSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerSoundEffect obj = (NManagerSoundEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerSoundEffect");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.PlayGameSound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBGMSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerSoundEffect obj = (NManagerSoundEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerSoundEffect");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.PlayBGMSound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStopSoundBySoundName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerSoundEffect obj = (NManagerSoundEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerSoundEffect");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetStopSoundBySoundName(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerHeroSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerSoundEffect obj = (NManagerSoundEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerSoundEffect");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.PlayerHeroSound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayGuideSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerSoundEffect obj = (NManagerSoundEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerSoundEffect");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.PlayGuideSound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearSound(IntPtr L)
	{
		// Only the receiver is expected, since ClearSound takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerSoundEffect obj = (NManagerSoundEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerSoundEffect");
		obj.ClearSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null, so two such
		// values compare equal here.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, under which a destroyed object compares
		// equal to null and two destroyed objects compare equal to each other.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
