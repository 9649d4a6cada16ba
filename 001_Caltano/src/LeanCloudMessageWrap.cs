/*
 * Exposes LeanCloudMessage to Lua under the global name LeanCloudMessage. Register builds a table
 * with a constructor, a type getter and ten read-only fields. Each field getter fetches the
 * message from Lua stack slot 1 through Self and pushes one value back. Lua sees none of this
 * until Register has run on that state.
 */
using System;
using LuaInterface;

// The wrap of LeanCloudMessage, as uLua generates it for the project's binder: the chat hands each message
// to the Lua callback OnReceiveLeanCloudMsg, which reads its fields.
public class LeanCloudMessageWrap
{
	/// <summary>
	/// Read once and pushed by GetClassType, so Lua can get the System.Type of the wrapped class.
	/// </summary>
	private static Type classType = typeof(LeanCloudMessage);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateLeanCloudMessage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The setter slot of every field is null, so Lua can read these values but not assign
		// them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("msgId", get_msgId, null),
			new LuaField("Content", get_Content, null),
			new LuaField("SenderUserId", get_SenderUserId, null),
			new LuaField("Level", get_Level, null),
			new LuaField("NickName", get_NickName, null),
			new LuaField("HeadIcon", get_HeadIcon, null),
			new LuaField("HeadBorder", get_HeadBorder, null),
			new LuaField("VipLevel", get_VipLevel, null),
			new LuaField("MsgType", get_MsgType, null),
			new LuaField("ConversationId", get_ConversationId, null),
		};

		LuaScriptMgr.RegisterLib(L, "LeanCloudMessage", typeof(LeanCloudMessage), methods, fields, typeof(object));
	}

	/// <summary>
	/// Marks the static method as callable from native Lua code on ahead-of-time compiled
	/// platforms; every entry point here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLeanCloudMessage(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, new LeanCloudMessage());
		// The return value is the count of results pushed on the Lua stack, which is one for each
		// function here.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Slot 1 holds the object Lua indexed, and name only shapes the error text: reading NickName
	/// on nil raises "attempt to index NickName on a nil value".
	/// </summary>
	static LeanCloudMessage Self(IntPtr L, string name)
	{
		LeanCloudMessage obj = (LeanCloudMessage)LuaScriptMgr.GetLuaObject(L, 1);
		if (obj == null)
		{
			LuaDLL.luaL_error(L, "attempt to index " + name + " on a nil value");
		}
		return obj;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_msgId(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "msgId").msgId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Content(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "Content").Content);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SenderUserId(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "SenderUserId").SenderUserId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "Level").Level);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NickName(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "NickName").NickName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeadIcon(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "HeadIcon").HeadIcon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeadBorder(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "HeadBorder").HeadBorder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipLevel(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "VipLevel").VipLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MsgType(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "MsgType").MsgType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ConversationId(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "ConversationId").ConversationId);
		return 1;
	}
}
