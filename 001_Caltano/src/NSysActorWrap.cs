/// <summary>
/// Gives Lua scripts a no-argument constructor, a class-type query and read access to the members
/// of NSysActor, such as its name, default stats, growth values and five skill slots. Register
/// binds every member to a getter with a null setter, so Lua gets no assignment callback for any of
/// them. Each getter looks up the wrapped object in stack slot 1 and raises a Lua error when none
/// is found. Otherwise it pushes exactly one value and returns 1 as its result count.
/// </summary>
public class NSysActorWrap
{
	public NSysActorWrap()
	{
	}

	private static System.Type classType = typeof(NSysActor);

	public static void Register(System.IntPtr L)
	{
		// New and GetClassType are the only callable entries; everything else is exposed as a
		// field.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNSysActor)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};

		// Each Lua key is spelled like the NSysActor member it reads, and the error messages
		// inside each getter repeat the same name. Renaming a member therefore means changing the
		// string here and both messages in its getter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Dub", new LuaInterface.LuaCSFunction(get_Dub), null),
			new LuaField("DubName", new LuaInterface.LuaCSFunction(get_DubName), null),
			new LuaField("ActorType", new LuaInterface.LuaCSFunction(get_ActorType), null),
			new LuaField("Type", new LuaInterface.LuaCSFunction(get_Type), null),
			new LuaField("DefaultBlood", new LuaInterface.LuaCSFunction(get_DefaultBlood), null),
			new LuaField("DefaultAttack", new LuaInterface.LuaCSFunction(get_DefaultAttack), null),
			new LuaField("DefaultStar", new LuaInterface.LuaCSFunction(get_DefaultStar), null),
			new LuaField("DefaultStr", new LuaInterface.LuaCSFunction(get_DefaultStr), null),
			new LuaField("DefaultDex", new LuaInterface.LuaCSFunction(get_DefaultDex), null),
			new LuaField("DefaultIntel", new LuaInterface.LuaCSFunction(get_DefaultIntel), null),
			new LuaField("DefaultSpeed", new LuaInterface.LuaCSFunction(get_DefaultSpeed), null),
			new LuaField("StrGrowth", new LuaInterface.LuaCSFunction(get_StrGrowth), null),
			new LuaField("DexGrowth", new LuaInterface.LuaCSFunction(get_DexGrowth), null),
			new LuaField("IntelGrowth", new LuaInterface.LuaCSFunction(get_IntelGrowth), null),
			new LuaField("Skill1", new LuaInterface.LuaCSFunction(get_Skill1), null),
			new LuaField("Skill2", new LuaInterface.LuaCSFunction(get_Skill2), null),
			new LuaField("Skill3", new LuaInterface.LuaCSFunction(get_Skill3), null),
			new LuaField("Skill4", new LuaInterface.LuaCSFunction(get_Skill4), null),
			new LuaField("Skill5", new LuaInterface.LuaCSFunction(get_Skill5), null),
			new LuaField("Slogan", new LuaInterface.LuaCSFunction(get_Slogan), null),
			new LuaField("CanUseMasterStone", new LuaInterface.LuaCSFunction(get_CanUseMasterStone), null),
			new LuaField("Name", new LuaInterface.LuaCSFunction(get_Name), null),
			new LuaField("ExtraPropertyIds", new LuaInterface.LuaCSFunction(get_ExtraPropertyIds), null),
		};

		// NDataElement is supplied as the base type, the same one NSysActorRank registers with.
		LuaScriptMgr.RegisterLib(L, "NSysActor", typeof(NSysActor), methods, fields, typeof(NDataElement));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNSysActor(System.IntPtr L)
	{
		// Any argument makes the constructor fail, so Lua must call NSysActor.New() with nothing.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysActor obj = new NSysActor();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error, and the return 0 after it only satisfies the C# compiler.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NSysActor.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// GetClassType ignores its arguments and always pushes the same static Type object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// get_Dub is the template every getter below follows: fetch slot 1, cast, check for null, push
	/// the member, return 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Dub(System.IntPtr L)
	{
		// Slot 1 holds the value being indexed, and a failed lookup leaves o null.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			// The table check only changes the wording of the error: a table means the key was not
			// found on a non-wrapped table, while anything else is reported as a nil index.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Dub");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Dub on a nil value");
			}
		}

		// The member is read on every call and nothing is cached here, so a change on the C# side
		// shows up on the next Lua read.
		LuaScriptMgr.Push(L, o.Dub);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DubName(System.IntPtr L)
	{
		// The cast runs before the null check, and casting a null reference yields a null
		// NSysActor without throwing.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DubName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DubName on a nil value");
			}
		}

		// Only slot 1 is consulted; any further stack values are left untouched.
		LuaScriptMgr.Push(L, o.DubName);
		return 1;
	}

	/// <summary>
	/// ActorType and Type are distinct members with separate getters and separate Lua keys.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ActorType(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ActorType");
			}
			else
			{
				// Every non-table value in slot 1, whether nil, a number or a string, lands in
				// this branch.
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ActorType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.ActorType);
		return 1;
	}

	/// <summary>
	/// The Lua field Type reads the NSysActor member named Type. The System.Type of the class comes
	/// from GetClassType instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Type(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.Type);
		return 1;
	}

	/// <summary>
	/// The getters from DefaultBlood through DefaultSpeed share this body and differ only in the
	/// member pushed and the name inside the two messages.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DefaultBlood(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				// Each message names its own member, so a failing script shows which field it
				// tried to read.
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DefaultBlood");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DefaultBlood on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.DefaultBlood);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DefaultAttack(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DefaultAttack");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DefaultAttack on a nil value");
			}
		}

		// DefaultAttack is pushed the same way as DefaultBlood, with one value and a result count
		// of 1.
		LuaScriptMgr.Push(L, o.DefaultAttack);
		return 1;
	}

	/// <summary>
	/// Registered in the field table as DefaultStar, with the Lua key spelled like the C# member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DefaultStar(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DefaultStar");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DefaultStar on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.DefaultStar);
		return 1;
	}

	/// <summary>
	/// Str, Dex and Intel each appear twice, once as a Default value and once as a Growth value,
	/// and each has its own getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DefaultStr(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DefaultStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DefaultStr on a nil value");
			}
		}

		// Returning 1 after the push is what hands DefaultStr back as the value of the Lua
		// expression.
		LuaScriptMgr.Push(L, o.DefaultStr);
		return 1;
	}

	/// <summary>
	/// DefaultDex follows the DefaultStr body with its own member and messages.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DefaultDex(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DefaultDex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DefaultDex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.DefaultDex);
		return 1;
	}

	/// <summary>
	/// DefaultIntel is the last of the Default stat getters that also has a matching Growth getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DefaultIntel(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DefaultIntel");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DefaultIntel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.DefaultIntel);
		return 1;
	}

	/// <summary>
	/// Speed has a Default getter but no Growth entry in the field table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DefaultSpeed(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DefaultSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DefaultSpeed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.DefaultSpeed);
		return 1;
	}

	/// <summary>
	/// StrGrowth is the first of the three Growth getters, which follow the Default pattern with a
	/// different member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_StrGrowth(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name StrGrowth");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index StrGrowth on a nil value");
			}
		}

		// The growth value is pushed as stored on the object, with no scaling or rounding in this
		// wrapper.
		LuaScriptMgr.Push(L, o.StrGrowth);
		return 1;
	}

	/// <summary>
	/// DexGrowth mirrors StrGrowth and has no setter in Register.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DexGrowth(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DexGrowth");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DexGrowth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.DexGrowth);
		return 1;
	}

	/// <summary>
	/// IntelGrowth completes the Str, Dex, Intel growth trio.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IntelGrowth(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name IntelGrowth");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index IntelGrowth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.IntelGrowth);
		return 1;
	}

	/// <summary>
	/// Skill1 through Skill5 are five separate fields, so Lua reads actor.Skill3 by name rather
	/// than through an index argument, and no Skill6 key is registered.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Skill1(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Skill1");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Skill1 on a nil value");
			}
		}

		// Whatever Skill1 holds on the object is pushed directly, with no lookup of a skill record
		// here.
		LuaScriptMgr.Push(L, o.Skill1);
		return 1;
	}

	/// <summary>
	/// Skill2 repeats the Skill1 body with its own member and messages.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Skill2(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Skill2");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Skill2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.Skill2);
		return 1;
	}

	/// <summary>
	/// Skill3 is the middle skill slot and uses the same pattern.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Skill3(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Skill3");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Skill3 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.Skill3);
		return 1;
	}

	/// <summary>
	/// Skill4 uses the same null check and single push.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Skill4(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Skill4");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Skill4 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.Skill4);
		return 1;
	}

	/// <summary>
	/// Skill5 is the last skill slot registered in the field table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Skill5(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Skill5");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Skill5 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.Skill5);
		return 1;
	}

	/// <summary>
	/// Slogan follows the common getter body.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Slogan(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Slogan");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Slogan on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.Slogan);
		return 1;
	}

	/// <summary>
	/// CanUseMasterStone is exposed read-only like every other NSysActor field here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CanUseMasterStone(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name CanUseMasterStone");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CanUseMasterStone on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.CanUseMasterStone);
		return 1;
	}

	/// <summary>
	/// Name is a separate Lua key from DubName, and each reads its own member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Name(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Name");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.Name);
		return 1;
	}

	/// <summary>
	/// ExtraPropertyIds is the last field in the table and the only getter here that pushes its
	/// value with PushObject instead of Push.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ExtraPropertyIds(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActor o = (NSysActor)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ExtraPropertyIds");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ExtraPropertyIds on a nil value");
			}
		}

		// PushObject is used here, so the value reaches Lua through the object-pushing call that
		// New and GetItemByIndex also use.
		LuaScriptMgr.PushObject(L, o.ExtraPropertyIds);
		return 1;
	}
}
