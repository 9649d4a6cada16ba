/*
 * Exposes the NManagerLeanCloud chat component to Lua under that name, with MonoBehaviour
 * registered as its base type. Register binds the instance methods, a constructor that raises an
 * error on every call, an equality metamethod and a set of fields. The fields read and write
 * static members of NManagerLeanCloud, so all Lua readers share one value per field. Each method
 * wrapper checks the argument count with the component in slot 1, fetches the component as a Unity
 * object, converts the remaining slots to strings, ints or a proto object, and forwards the call.
 * Only the message parsers and the per-room message lists push a result.
 */
using System;
using System.Collections;
using UnityEngine;
using LuaInterface;

public class NManagerLeanCloudWrap
{
	public NManagerLeanCloudWrap() { }
	
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
					new LuaMethod("JoinGuildBattleChatRoom", JoinGuildBattleChatRoom),
					new LuaMethod("OnSendTextMsgToGuildBattleRoomSuccess", OnSendTextMsgToGuildBattleRoomSuccess),
					new LuaMethod("GuildBattleHistoryMsg", GuildBattleHistoryMsg),
					new LuaMethod("HistoryMsg", HistoryMsg),
					new LuaMethod("GetLeanCloudGuildBattleMsgByJson", GetLeanCloudGuildBattleMsgByJson),
					new LuaMethod("GetLeanCloudMessageByJson", GetLeanCloudMessageByJson),
					new LuaMethod("OnGuildBattleMsgReceived", OnGuildBattleMsgReceived),
					new LuaMethod("OnConnectionResume", OnConnectionResume),
					new LuaMethod("GetAllNewMsgInOneRoom", GetAllNewMsgInOneRoom),
					new LuaMethod("GetAllGuildBattleMsgInOneRoom", GetAllGuildBattleMsgInOneRoom),
					new LuaMethod("LoginLeanCloud", LoginLeanCloud),
					new LuaMethod("SendTextMsgToGuildBattleRoom", SendTextMsgToGuildBattleRoom),
					new LuaMethod("SendTextMsgToPublicChatRoom", SendTextMsgToPublicChatRoom),
					new LuaMethod("GetHistoryMsg", GetHistoryMsg),
					new LuaMethod("New", _CreateNManagerLeanCloud),
					new LuaMethod("GetClassType", GetClassType),
					new LuaMethod("__eq", Lua_Eq),
		};
		
		// Six fields have a null setter and are read-only from Lua: Instance, the two guild battle
		// rooms and the three conversation ids. ClientId, IsForbid, SafeScore and
		// TodayHasSendCount have setters.
		LuaField[] fields = new LuaField[]
		{
				new LuaField("ClientId", get_ClientId, set_ClientId),
				new LuaField("IsForbid", get_IsForbid, set_IsForbid),
				new LuaField("Instance", get_Instance, null),
				new LuaField("GuildBattleGuildRoom", get_GuildBattleGuildRoom, null),
				new LuaField("GuildBattleBattleRoom", get_GuildBattleBattleRoom, null),
				new LuaField("GuildRoomConvId", get_GuildRoomConvId, null),
				new LuaField("SystemRoomConvId", get_SystemRoomConvId, null),
				new LuaField("WorldRoomConvId", get_WorldRoomConvId, null),
				new LuaField("SafeScore", get_SafeScore, set_SafeScore),
				new LuaField("TodayHasSendCount", get_TodayHasSendCount, set_TodayHasSendCount),
		};
		
		// MonoBehaviour is given as the base type here, unlike the System.Object base used for the
		// language library.
		LuaScriptMgr.RegisterLib(L, "NManagerLeanCloud", typeof(NManagerLeanCloud), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}
	
	static Type classType = typeof(NManagerLeanCloud);
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNManagerLeanCloud(IntPtr L)
	{
		// Any call to New raises a Lua error, whatever its arguments, so scripts reach the
		// component through the Instance field.
		LuaDLL.luaL_error(L, "NManagerLeanCloud class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ClientId(IntPtr L)
	{
		// Every getter reads a static member, so no object is taken from the stack and any
		// arguments are ignored.
		LuaScriptMgr.Push(L, NManagerLeanCloud.ClientId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsForbid(IntPtr L)
	{
		LuaScriptMgr.Push(L, NManagerLeanCloud.IsForbid);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, NManagerLeanCloud.Instance);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildBattleGuildRoom(IntPtr L)
	{
		LuaScriptMgr.Push(L, NManagerLeanCloud.GuildBattleGuildRoom);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildBattleBattleRoom(IntPtr L)
	{
		LuaScriptMgr.Push(L, NManagerLeanCloud.GuildBattleBattleRoom);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildRoomConvId(IntPtr L)
	{
		LuaScriptMgr.Push(L, NManagerLeanCloud.GuildRoomConvId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SystemRoomConvId(IntPtr L)
	{
		LuaScriptMgr.Push(L, NManagerLeanCloud.SystemRoomConvId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldRoomConvId(IntPtr L)
	{
		LuaScriptMgr.Push(L, NManagerLeanCloud.WorldRoomConvId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SafeScore(IntPtr L)
	{
		LuaScriptMgr.Push(L, NManagerLeanCloud.SafeScore);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TodayHasSendCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, NManagerLeanCloud.TodayHasSendCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ClientId(IntPtr L)
	{
		// Setters ignore slots 1 and 2 and take the new value from slot 3, so the assignment must
		// supply the value in that position.
		NManagerLeanCloud.ClientId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsForbid(IntPtr L)
	{
		NManagerLeanCloud.IsForbid = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SafeScore(IntPtr L)
	{
		// The Lua number is truncated toward zero, so assigning 12.8 stores 12.
		NManagerLeanCloud.SafeScore = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TodayHasSendCount(IntPtr L)
	{
		NManagerLeanCloud.TodayHasSendCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JoinGuildBattleChatRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Every instance method in this class reads the component with GetUnityObjectSelf, not the
		// GetNetObjectSelf used in the other wrappers.
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		// Slot 2 is converted by asking explicitly for the GuildBattleChatRoomInfo type.
		com.norbelio.common.proto.client.GuildBattleChatRoomInfo arg0 = (com.norbelio.common.proto.client.GuildBattleChatRoomInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleChatRoomInfo));
		obj.JoinGuildBattleChatRoom(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSendTextMsgToGuildBattleRoomSuccess(IntPtr L)
	{
		// Two arguments are required, the component and the string in slot 2; no value is pushed
		// back to Lua.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnSendTextMsgToGuildBattleRoomSuccess(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GuildBattleHistoryMsg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.GuildBattleHistoryMsg(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HistoryMsg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.HistoryMsg(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeanCloudGuildBattleMsgByJson(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The message built from the JSON string in slot 2 is pushed as the single return value.
		LeanCloudGuildBattleMessage o = obj.GetLeanCloudGuildBattleMsgByJson(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeanCloudMessageByJson(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		LeanCloudMessage o = obj.GetLeanCloudMessageByJson(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGuildBattleMsgReceived(IntPtr L)
	{
		// This has the same shape as the handlers above: the component plus one string, with no
		// return value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnGuildBattleMsgReceived(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnConnectionResume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnConnectionResume(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllNewMsgInOneRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The room number is truncated to int before the lookup. The returned ArrayList is pushed
		// whole as one value rather than spread into several Lua results.
		ArrayList o = obj.GetAllNewMsgInOneRoom(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllGuildBattleMsgInOneRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		ArrayList o = obj.GetAllGuildBattleMsgInOneRoom(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoginLeanCloud(IntPtr L)
	{
		// Five arguments are required: the component and four strings, passed to LoginLeanCloud in
		// slot order 2 to 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.LoginLeanCloud(arg0, arg1, arg2, arg3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendTextMsgToGuildBattleRoom(IntPtr L)
	{
		// Three arguments are required: the component, the message text and an int truncated from
		// the Lua number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SendTextMsgToGuildBattleRoom(arg0, arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendTextMsgToPublicChatRoom(IntPtr L)
	{
		// Four arguments are required: the component, two strings in slots 2 and 3, and an int
		// from slot 4.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.SendTextMsgToPublicChatRoom(arg0, arg1, arg2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHistoryMsg(IntPtr L)
	{
		// Three arguments are required: the component, a string and an int from slot 3. Nothing is
		// pushed, so the call returns no values to Lua.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerLeanCloud obj = (NManagerLeanCloud)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerLeanCloud");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.GetHistoryMsg(arg0, arg1);
		return 0;
	}
	
	/// <summary>
	/// Registered as the __eq metamethod in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands go through an 'as' cast, so any value that is not a UnityEngine.Object
		// becomes null, and two such values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This == is UnityEngine.Object's overloaded operator, so a destroyed object compares
		// equal to null instead of being compared by plain reference.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
