/*
 * Exposes NSysTalentInfo records to Lua through a New constructor, GetClassType and seven fields,
 * each registered with a getter and a null setter. Every getter takes the object from stack slot 1
 * and raises a Lua error naming the field when that slot holds none. Otherwise it pushes the
 * field's value and reports one result. Scalar fields go through Push and PreTalentIndexes through
 * PushArray. Type and TalentAddType are cast to int first, so Lua receives a plain number.
 * NDataElement is registered as the base type.
 */
using System;
using LuaInterface;

public class NSysTalentInfoWrap
{
	public NSysTalentInfoWrap()
	{
	}

	/// <summary>
	/// Cached Type object that GetClassType pushes on every call.
	/// </summary>
	private static Type classType = typeof(NSysTalentInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(NSysTalentInfoWrap._CreateNSysTalentInfo)),
			new LuaMethod("GetClassType", new LuaCSFunction(NSysTalentInfoWrap.GetClassType))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Seq", new LuaCSFunction(NSysTalentInfoWrap.get_Seq), null),
			new LuaField("SysTalentID", new LuaCSFunction(NSysTalentInfoWrap.get_SysTalentID), null),
			new LuaField("PreTalentIndexes", new LuaCSFunction(NSysTalentInfoWrap.get_PreTalentIndexes), null),
			new LuaField("TeamLevel", new LuaCSFunction(NSysTalentInfoWrap.get_TeamLevel), null),
			new LuaField("Type", new LuaCSFunction(NSysTalentInfoWrap.get_Type), null),
			new LuaField("AttributeType", new LuaCSFunction(NSysTalentInfoWrap.get_AttributeType), null),
			new LuaField("TalentAddType", new LuaCSFunction(NSysTalentInfoWrap.get_TalentAddType), null)
		};
		// NDataElement is registered as the base type, while the list wrapper uses
		// NData<NSysTalentInfo>.
		LuaScriptMgr.RegisterLib(L, "NSysTalentInfo", typeof(NSysTalentInfo), methods, fields, typeof(NDataElement));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNSysTalentInfo(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		// New accepts no arguments. A call such as NSysTalentInfo.New(1) has a stack top of 1 and
		// reaches the error branch.
		if (num == 0)
		{
			NSysTalentInfo o = new NSysTalentInfo();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			// luaL_error raises the error. The 0 is the result count this branch would report.
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysTalentInfo.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached typeof(NSysTalentInfo) as the single result.
		LuaScriptMgr.Push(L, NSysTalentInfoWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Seq(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfo nsysTalentInfo = (NSysTalentInfo)luaObject;
		// A null means slot 1 held no NSysTalentInfo. A table gets the unknown-member message, and
		// nil or any other value gets the nil-index message.
		if (nsysTalentInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Seq");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Seq on a nil value");
			}
		}
		// Push picks its overload from the C# type of Seq.
		LuaScriptMgr.Push(L, nsysTalentInfo.Seq);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SysTalentID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfo nsysTalentInfo = (NSysTalentInfo)luaObject;
		if (nsysTalentInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SysTalentID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SysTalentID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nsysTalentInfo.SysTalentID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PreTalentIndexes(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfo nsysTalentInfo = (NSysTalentInfo)luaObject;
		if (nsysTalentInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PreTalentIndexes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PreTalentIndexes on a nil value");
			}
		}
		// PreTalentIndexes goes through PushArray rather than Push, so Lua receives it by the
		// array path.
		LuaScriptMgr.PushArray(L, nsysTalentInfo.PreTalentIndexes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TeamLevel(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfo nsysTalentInfo = (NSysTalentInfo)luaObject;
		if (nsysTalentInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamLevel on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nsysTalentInfo.TeamLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Type(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfo nsysTalentInfo = (NSysTalentInfo)luaObject;
		if (nsysTalentInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}
		}
		// The (int) cast turns Type into its numeric value before pushing, so Lua compares it
		// against numbers rather than names.
		LuaScriptMgr.Push(L, (int)nsysTalentInfo.Type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AttributeType(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfo nsysTalentInfo = (NSysTalentInfo)luaObject;
		if (nsysTalentInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttributeType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttributeType on a nil value");
			}
		}
		// AttributeType is pushed without a cast, unlike Type and TalentAddType.
		LuaScriptMgr.Push(L, nsysTalentInfo.AttributeType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TalentAddType(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfo nsysTalentInfo = (NSysTalentInfo)luaObject;
		if (nsysTalentInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TalentAddType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TalentAddType on a nil value");
			}
		}
		// Same int conversion as Type, so TalentAddType reaches Lua as a number.
		LuaScriptMgr.Push(L, (int)nsysTalentInfo.TalentAddType);
		return 1;
	}
}
