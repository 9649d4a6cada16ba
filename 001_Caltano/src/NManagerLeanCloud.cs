/*
 * Keeps the client-side state of LeanCloud chat: the conversation signatures from the game server,
 * the conversation ids of the world, system, guild and guild-battle rooms, and capped lists of
 * recent messages per room. Outgoing calls go through NManagerPlatform to native code, and native
 * code calls back into the instance methods, which parse JSON into message objects, cache them
 * with AddNewMsg or AddNewGuildBattleMsg and pass each one to Lua. Signatures must be stored with
 * SetSignatureInfo before OnLoginSuccess, because login enters rooms from signatureInfoList, and
 * each joined room then fetches its history. A sent message is staged in a shared template and
 * cloned into the caches when the send callback arrives, or right away when SafeScore is below the
 * configured minimum. All state is static, and CleanWhenSwitchAccount resets it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using NORBELIO;
using com.norbelio.common.proto.client;

using UnityEngine;

/// <summary>
/// lean cloud 管理类 需要挂在场景中
/// </summary>
public class NManagerLeanCloud : MonoBehaviour
{
    /// <summary>
    /// Set by OnLoginSuccess and nulled on logout and on account switch; EnterAllRoom and
    /// OnConnectionResume do nothing while it is null or empty.
    /// </summary>
    public static string ClientId = null;
    /// <summary>
    /// While true, guild battle rooms are not joined and both send methods log an error and return
    /// before touching any state.
    /// </summary>
    public static bool IsForbid = false;

    /// <summary>
    /// Filled by JoinGuildBattleChatRoom; SendTextMsgToGuildBattleRoom reads them to choose the
    /// target conversation from the message type.
    /// </summary>
    public static string GuildBattleGuildRoom { get; private set; }
    public static string GuildBattleBattleRoom { get; private set; }
    /// <summary>
    /// The public room ids are set by SetSignatureInfo. GuildRoomConvId is cleared by
    /// LeaveGuildRoom, and together with WorldRoomConvId it decides which rooms OnConnectionResume
    /// refetches.
    /// </summary>
    public static string GuildRoomConvId { get; private set; }
	public static string SystemRoomConvId { get; private set; }
	public static string WorldRoomConvId { get; private set; }
	/// <summary>
	/// Compared with REGULAR_SEND_MIN_SCORE in SendTextMsgToPublicChatRoom; a lower score keeps
	/// messages as local echoes only. Both counters are reset to zero on account switch.
	/// </summary>
	public static int SafeScore { get; set; }
	public static int TodayHasSendCount { get; set; }

	/// <summary>
	/// 恢复聊天
	/// </summary>
	[NoToLua]
	public static void RecoverConnection()
    {
        // Only sends the request; nothing in this class changes until the replies reach its other
        // entry points.
        NRequest.GetLeanCloudChatInfo();
    }

    /// <summary>
    /// 切换账号后，需要重置lean cloud sdk数据，一些缓存数据；需要等待重新请求leanCloud聊天信息
    /// </summary>
    [NoToLua]
    public static void CleanWhenSwitchAccount()
    {
        // Caches and the staged send templates are reset, so messages of the previous account are
        // neither shown nor echoed after the switch.
        toLuaMsg.Clear();
        newWorldMsg.Clear();
        newSystemMsg.Clear();
        newGuildMsg.Clear();
        newGuildBattleGuildMsg.Clear();
        newGuildBattleBattleMsg.Clear();
        lastSendingMsg = new LeanCloudMessage();
        lastSendingGuildBattleMsg = new LeanCloudGuildBattleMessage();
        // The counter only feeds the locally generated msgId, so restarting it at zero is
        // harmless.
        sendMsgCount = 0;

        ClientId = null;
        IsForbid = false;
        GuildRoomConvId = null;
        SystemRoomConvId = null;
        WorldRoomConvId = null;
        GuildBattleGuildRoom = null;
        GuildBattleBattleRoom = null;

        // Without signatures, EnterAllRoom enters no room until new ones arrive through
        // SetSignatureInfo.
        signatureInfoList.Clear();
        SafeScore = 0;
		TodayHasSendCount = 0;
	}

	/// <summary>
	/// 发送聊天记录
	/// </summary>
	[NoToLua]
    public static void SendLeanCloudChatLog(string content, ChatType chatType, ChatRoomType roomType, string conversationId)
    {
        // The argument order differs from this method's own: content moves to the last position.
        NRequest.SendLeanCloudChatLog(chatType, roomType, conversationId, content);
    }

    /// <summary>
    /// Stores each room's conversation id by type and enters it with its signature through the
    /// native layer, and does nothing when the room info has chat closed or the user is forbidden.
    /// An unknown type stops the loop: rooms earlier in the list stay entered and later ones are
    /// skipped.
    /// </summary>
    public void JoinGuildBattleChatRoom(GuildBattleChatRoomInfo roomInfo)
    {
        if (roomInfo.IsOpenChat && !IsForbid)
        {
            foreach (JoinGuildBattleChatRoomConversationSignature roomSignature in roomInfo.RoomInfoList)
            {
                if (roomSignature.MsgType == GuildBattleChatMsgTypeEnum.GuildRoom)
                {
                    GuildBattleGuildRoom = roomSignature.ConversationId;
                }
                else if (roomSignature.MsgType == GuildBattleChatMsgTypeEnum.BattleRoom)
                {
                    GuildBattleBattleRoom = roomSignature.ConversationId;
                }
                else
                {
                    NDebug.LogError("JoinGuildBattleChatRoom fail, type is unknow");
                    return;
                }
                // The id is stored before entering, so SendTextMsgToGuildBattleRoom can already
                // find it before the join callback arrives.
                NManagerPlatform.Instance.EnterConversation(roomSignature.ConversationId, roomSignature.Signature, roomSignature.Timestamp, roomSignature.Nonce);
            }
        }
    }

    /// <summary>
    /// Leaves the guild conversation and drops its signature, so a later EnterAllRoom will not
    /// rejoin it. It then clears the cached guild messages and their toLuaMsg entries and notifies
    /// Lua. With no known guild room it only warns.
    /// </summary>
    [NoToLua]
    public static void LeaveGuildRoom()
    {
        if (string.IsNullOrEmpty(GuildRoomConvId))
        {
            NDebug.LogWarning("leveGuild room, but guild convId = null");
            return;
        }
        NManagerPlatform.Instance.LeaveConversation(GuildRoomConvId);
        // Linear search for the first signature with this conversation id; at most one entry is
        // removed.
        int index = -1;
        for (int i = 0; i < signatureInfoList.Count; i++)
        {
            GetJoinConversationSignatureResponse signature = signatureInfoList[i];
            if (signature.ConversationId.Equals(GuildRoomConvId))
            {
                index = i;
                break;
            }
        }
        if (index != -1)
        {
            signatureInfoList.RemoveAt(index);
        }

        GuildRoomConvId = null;
        newGuildMsg.Clear();

        // toLuaMsg mixes all rooms, so only guild-type entries are removed here.
        toLuaMsg.RemoveAll((item) => { return item.MsgType == (int)ChatRoomType.ChatRoomTypeGuildRoom; });
        LuaScriptMgr.Instance.CallLuaFunction("OnLeaveChatConversation", (int)ChatRoomType.ChatRoomTypeGuildRoom);
    }

    /// <summary>
    /// 许可聊天，则进入除系统聊天室外的公共聊天室
    /// </summary>
    private void EnterAllRoom()
    {
        // Runs after login and needs both chat enabled and a ClientId. It enters every public room
        // in signatureInfoList except the system room: with world, system and guild signatures
        // stored, only world and guild are entered. OnJoinConversationSuccess then fetches each
        // joined room's history.
        if (NGlobal.MGame.IsOpenChat && ClientId != null)
        {
            for (int i = 0; i < signatureInfoList.Count; ++i)
            {
                GetJoinConversationSignatureResponse response = signatureInfoList[i];

                if (response.ChatType == ChatType.ChatTypePublic && response.RoomType != ChatRoomType.ChatRoomTypeSystem)
                {
                    string str = string.Format("EnterAllRoom try to enterConversation, ChatRoomType = {0},   conversationId = {1} ",
                        response.RoomType.ToString(), response.ConversationId);
                    NDebug.LogWarning(str);

                    NManagerPlatform.Instance.EnterConversation(response.ConversationId, response.Signature, response.Timestamp, response.Nonce);
                }
            }
        }
    }

    /// <summary>
    /// nve request
    /// </summary>
    /// <param name="info"></param>
    [NoToLua]
    public static void SetSignatureInfo(GetJoinConversationSignatureResponse info)
    {
        // Keeps at most one signature per (ChatType, RoomType) pair by replacing an existing one.
        // The old conversation is left only when its id differs, so re-sending the same room keeps
        // it joined. This method never enters a conversation; entering happens in EnterAllRoom.
        int index = -1;
        for (int i = 0; i < signatureInfoList.Count; ++i)
        {
            if (signatureInfoList[i].ChatType == info.ChatType && signatureInfoList[i].RoomType == info.RoomType) // 覆盖
            {
                index = i;
                break;
            }
        }

        if (index != -1)
        {
            GetJoinConversationSignatureResponse oldSigInfo = signatureInfoList[index];
            if (!info.ConversationId.Equals(oldSigInfo.ConversationId))
            {
                NManagerPlatform.Instance.LeaveConversation(oldSigInfo.ConversationId);
            }
            signatureInfoList.RemoveAt(index);
        }

        // Only public world, system and guild signatures update the id properties; any other
        // signature is stored in the list without setting an id.
        if (info.ChatType == ChatType.ChatTypePublic)
        {
            if (info.RoomType == ChatRoomType.ChatRoomTypeWorld)
            {
                WorldRoomConvId = info.ConversationId;
            }
            else if (info.RoomType == ChatRoomType.ChatRoomTypeSystem)
            {
                SystemRoomConvId = info.ConversationId;
            }
            else if (info.RoomType == ChatRoomType.ChatRoomTypeGuildRoom)
            {
                GuildRoomConvId = info.ConversationId;
            }
        }
        // The new or replacing entry always goes to the end of the list.
        signatureInfoList.Add(info);
    }

    /// <summary>
    /// nve request
    /// </summary>
    /// <param name="clientId"></param>
    [NoToLua]
    public void LogoutOldClient(string clientId)
    {
        NDebug.Log("native code request LogoutOldClient, clientId = " + clientId);
        NManagerPlatform.Instance.LogoutLeanCloud(clientId);
    }

    [NoToLua]
    public void OnLoginSuccess(string clientId)
    {
        // ClientId is stored before EnterAllRoom runs, because that method skips everything while
        // ClientId is null.
        ClientId = clientId;
        NDebug.Log("leanCloud login success, clientId = " + clientId + " ,unity received from native code");
        EnterAllRoom();
    }

    [NoToLua]
    public void OnLoginFail(string errorCode)
    {
        NDebug.LogError("leanCloud login fail, errorCode = " + errorCode + " ,unity received from native code");
    }

    [NoToLua]
    public void OnLogoutSuccess(string clientId)
    {
        // Only the message caches are cleared. Signatures and conversation ids stay, so a later
        // login re-enters the same rooms.
        ClientId = null;
        toLuaMsg.Clear();
        newWorldMsg.Clear();
        newSystemMsg.Clear();
        newGuildMsg.Clear();
        newGuildBattleBattleMsg.Clear();
        newGuildBattleGuildMsg.Clear();
        NDebug.Log("leanCloud join logout success, clientId = " + clientId);
    }

    [NoToLua]
    public void OnJoinConversationSuccess(string conversationId)
    {
        NDebug.Log("leanCloud join conversation success, conversation = " + conversationId + " ,unity received from native code");
        NDebug.Log("@#$ getHistory after OnJoinConversationSuccess      conversationId = {0}", conversationId);

        // Runs on every successful join, including rejoins. If the room already holds cached
        // messages, the history handlers skip entries whose content matches one of them.
        GetHistoryMsg(conversationId, HISTORY_MSG_COUNT);
    }

    [NoToLua]
    public void OnJoinConversationFail(string errorCode)
    {
        NDebug.LogError("leanCloud join conversation fail, errorCode = " + errorCode + " ,unity received from native code");
    }

    [NoToLua]
    public void OnLeaveConversationSuccess(string conversationId)
    {
        NDebug.Log("leanCloud leave conversation success, conversationId = " + conversationId + " ,unity received from native code");
    }

    [NoToLua]
    public void OnLeaveConversationFail(string errorCode)
    {
        NDebug.LogError("leanCloud leave conversation fail, errorCode = " + errorCode + " ,unity received from native code");
    }

    [NoToLua]
    public void OnSendTextMsgToPublicChatRoomSuccess(string content)
    {
        NDebug.Log("leanCloud send text msg to public chatRoom success, content = " + content + " ,unity received from native code");
        // The callback carries only the content, so the stored message is a clone of the staged
        // template. The next send overwrites the template's fields, and cloning keeps this cached
        // copy from changing with it.
        LeanCloudMessage msg = lastSendingMsg.GetClone();
        AddNewMsg(msg);
        LuaScriptMgr.Instance.CallLuaFunction("OnReceiveLeanCloudMsg", msg);
    }

    /// <summary>
    ///	nve response
    /// </summary>
    /// <param name="content"></param>
    public void OnSendTextMsgToGuildBattleRoomSuccess(string content)
    {
        NDebug.Log("leanCloud send text msg to =GuildBattleRoom success, content = " + content + " ,unity received from native code");
        // Same staging scheme as the public room, using the guild battle template filled by
        // SendTextMsgToGuildBattleRoom.
        LeanCloudGuildBattleMessage msg = lastSendingGuildBattleMsg.GetClone();
        AddNewGuildBattleMsg(msg);
        LuaScriptMgr.Instance.CallLuaFunction("OnReceiveLeanCloudGuildBattleMsg", msg);
    }

    [NoToLua]
    public void OnSendTextMsgToPublicChatRoomFail(string errorCode)
    {
        NDebug.LogError("leanCloud send text msg to public chatRoom fail, errorCode = " + errorCode + " ,unity received from native code");
    }

    [NoToLua]
    public void OnSendTextMsgToGuildBattleRoomFail(string errorCode)
    {
        NDebug.LogError("leanCloud send text msg to GuildBattleRoom fail, errorCode = " + errorCode + " ,unity received from native code");
    }

    public void GuildBattleHistoryMsg(string msgJsonList)
    {
        // Entries are separated by a fixed delimiter string. RemoveEmptyEntries drops empty
        // pieces, so an empty input gives zero entries and the method returns at the count check.
        string[] jsonArray = msgJsonList.Split(new string[] { "@^#history&$*" }, StringSplitOptions.RemoveEmptyEntries);
        NDebug.LogWarning("unity received GuildBattleHistoryMsg, count = " + jsonArray.Length);
        List<LeanCloudGuildBattleMessage> oneTypeList = new List<LeanCloudGuildBattleMessage>();
        for (int i = 0; i < jsonArray.Length; ++i)
        {
            string jsonString = jsonArray[i];
            LeanCloudGuildBattleMessage leanCloudMsg = GetLeanCloudGuildBattleMsgByJson(jsonString);
            if (leanCloudMsg != null)
            {
                oneTypeList.Add(leanCloudMsg);
            }
        }

        if (oneTypeList.Count == 0) return;

        List<LeanCloudGuildBattleMessage> newList = new List<LeanCloudGuildBattleMessage>();
        // 如果对应的消息房间已经存在消息，则只添加不重复的历史消息
        List<LeanCloudGuildBattleMessage> oldListInOneRoom = getOneTypeGuildBattleMsgList(oneTypeList[0].MsgType);
        if (oldListInOneRoom != null && oldListInOneRoom.Count > 0)
        {
            for (int i = 0; i < oneTypeList.Count; ++i)
            {
                LeanCloudGuildBattleMessage msg = oneTypeList[i];
                bool isRepeat = false;
                for (int j = 0; j < oldListInOneRoom.Count; ++j)
                {
                    // Duplicates are found by equal Content, not by id, so any fetched entry whose
                    // text matches a cached message of that room is skipped.
                    if (msg.Content.Equals(oldListInOneRoom[j].Content))
                    {
                        isRepeat = true;
                        break;
                    }
                }
                if (!isRepeat)
                {
                    newList.Add(msg);
                }
            }
        }
        else
        {
            // 如果没有消息，则所有拉取到的消息直接添加
            foreach (LeanCloudGuildBattleMessage item in oneTypeList)
            {
                newList.Add(item);
            }
        }
        NDebug.LogWarning("chat guildabattle history newList.count = " + newList.Count);
        // Each kept message goes through AddNewGuildBattleMsg, which may evict the oldest entry of
        // a full room, and is then passed to Lua one at a time.
        for (int i = 0; i < newList.Count; ++i)
        {
            LeanCloudGuildBattleMessage msg = newList[i];
            AddNewGuildBattleMsg(msg);
            LuaScriptMgr.Instance.CallLuaFunction("OnReceiveLeanCloudGuildBattleMsg", msg);
        }
    }

    public void HistoryMsg(string msgJsonList)
    {
        string[] jsonArray = msgJsonList.Split(new string[] { "@^#history&$*" }, StringSplitOptions.RemoveEmptyEntries);
        NDebug.LogWarning("unity received HistoryMsg, count = " + jsonArray.Length);
        // Unlike the guild battle handler, messages are first grouped by MsgType, so one batch may
        // mix rooms and each group is compared only with its own room's cache.
        Dictionary<int, List<LeanCloudMessage>> msgDic = new Dictionary<int, List<LeanCloudMessage>>();
        // 把每一种类型的消息，存储到字典对应的list
        for (int i = 0; i < jsonArray.Length; ++i)
        {
            string jsonString = jsonArray[i];
            LeanCloudMessage leanCloudMsg = GetLeanCloudMessageByJson(jsonString);
            if (leanCloudMsg != null)
            {
                int msgType = leanCloudMsg.MsgType;
                if (!msgDic.ContainsKey(msgType))
                {
                    msgDic.Add(msgType, new List<LeanCloudMessage>());
                }
                List<LeanCloudMessage> msgList = msgDic[msgType];
                msgList.Add(leanCloudMsg);
            }
        }

        foreach (int msgType in msgDic.Keys)
        {
            NDebug.LogWarning("unity received HistoryMsg, msgType = {0}, count = {1}", msgType, msgDic[msgType].Count);
        }

        List<LeanCloudMessage> newList = new List<LeanCloudMessage>();
        // 处理每一种类型的List
        foreach (int msgType in msgDic.Keys)
        {
            List<LeanCloudMessage> oneTypeList = msgDic[msgType];
            // 如果对应的消息房间已经存在消息，则只添加不重复的历史消息
            List<LeanCloudMessage> oldListInOneRoom = GetOneTypeMsgList(oneTypeList[0].MsgType);
            if (oldListInOneRoom != null && oldListInOneRoom.Count > 0)
            {
                for (int i = 0; i < oneTypeList.Count; ++i)
                {
                    LeanCloudMessage msg = oneTypeList[i];
                    // 检查是否有重复消息
                    bool isRepeat = false;
                    for (int j = 0; j < oldListInOneRoom.Count; ++j)
                    {
                        if (msg.Content.Equals(oldListInOneRoom[j].Content))
                        {
                            isRepeat = true;
                            break;
                        }
                    }
                    if (!isRepeat)
                    {
                        newList.Add(msg);
                    }
                }
            }
            else
            {
                // 如果没有消息，则所有拉取到的消息直接添加
                foreach (LeanCloudMessage item in oneTypeList)
                {
                    newList.Add(item);
                }
            }
        }
        NDebug.LogWarning("chat history newList.count = " + newList.Count);
        // Every kept message is cached and then handed to Lua through the same callback used for
        // live messages.
        for (int i = 0; i < newList.Count; ++i)
        {
            LeanCloudMessage msg = newList[i];
            AddNewMsg(msg);
            LuaScriptMgr.Instance.CallLuaFunction("OnReceiveLeanCloudMsg", msg);
        }
    }

    /// <summary>
    /// uilt
    /// </summary>
    /// <paramname="jsonString"></paramname>
    /// <returns></returns>
    public LeanCloudGuildBattleMessage GetLeanCloudGuildBattleMsgByJson(string jsonString)
    {
        // A missing key makes ToString throw on the null Hashtable value, and a bad number makes
        // int.Parse or long.Parse throw. Both cases, and input that does not decode to a
        // Hashtable, end in the catch and return null, so one malformed entry is skipped without
        // stopping a batch.
        try
        {
            Hashtable jsonHashtable = NORBELIO.MiniJSON.jsonDecode(jsonString) as Hashtable;
            string msgTypeStr = jsonHashtable["msgType"].ToString();
            string conversationId = jsonHashtable["conversationId"].ToString();
            string content = jsonHashtable["content"].ToString();

            if (string.IsNullOrEmpty(msgTypeStr))
            {
                NDebug.LogError("LeanCloud OnGuildBattleMessageReceived from native code, but msgType = null");
                return null;
            }
            int msgType = 0;
            if (int.TryParse(msgTypeStr, out msgType) == false)
            {
                NDebug.LogError("LeanCloud GetLeanCloudGuildBattleMsgByJson fail, msgType is not number, input = " + msgTypeStr);
                return null;
            }
            LeanCloudGuildBattleMessage leanCloudMsg = new LeanCloudGuildBattleMessage();
            leanCloudMsg.MsgType = msgType;

            // Only the two guild battle room types are accepted; any other integer is logged and
            // rejected.
            if (msgType != (int)GuildBattleChatMsgTypeEnum.BattleRoom && msgType != (int)GuildBattleChatMsgTypeEnum.GuildRoom)
            {
                NDebug.LogError("LeanCloud GetLeanCloudGuildBattleMsgByJson fail, msgType is unknow, input = " + msgTypeStr);
                return null;
            }
            // isSystemMsg is optional. When it is absent, null or anything but case-insensitive
            // "true", the message counts as a player message and must carry all four sender
            // fields.
            leanCloudMsg.IsSystemMsg = jsonHashtable.ContainsKey("isSystemMsg") && jsonHashtable["isSystemMsg"] != null &&
                "true".Equals(jsonHashtable["isSystemMsg"].ToString(), StringComparison.CurrentCultureIgnoreCase);
            if (leanCloudMsg.IsSystemMsg == false)
            {
                leanCloudMsg.SenderZoneId = int.Parse(jsonHashtable["senderZoneId"].ToString());
                leanCloudMsg.SenderUserId = long.Parse(jsonHashtable["senderUserId"].ToString());
                leanCloudMsg.SenderGuildId = int.Parse(jsonHashtable["senderGuildId"].ToString());
                leanCloudMsg.SenderUserName = jsonHashtable["senderUserName"].ToString();
            }
            leanCloudMsg.Content = content;
            leanCloudMsg.ConversationId = conversationId;
            leanCloudMsg.MsgType = msgType;
            string msgId = jsonHashtable["msgId"].ToString();
            leanCloudMsg.MsgId = msgId;
            return leanCloudMsg;
        }
        catch (Exception e)
        {
            NDebug.LogError("GetLeanCloudGuildBattleMsgByJson error, e = {0}", e);
            return null;
        }
    }

    /// <summary>
	/// uilt
	/// </summary>
    /// <param name="jsonString"></param>
    /// <returns></returns>
    public LeanCloudMessage GetLeanCloudMessageByJson(string jsonString)
    {
        // Same failure handling as the guild battle parser: any exception during decoding or
        // lookup returns null.
        try
        {
            Hashtable jsonHashtable = NORBELIO.MiniJSON.jsonDecode(jsonString) as Hashtable;
            string msgTypeStr = jsonHashtable["msgType"].ToString();
            string conversationId = jsonHashtable["conversationId"].ToString();
            string content = jsonHashtable["content"].ToString();

            if (string.IsNullOrEmpty(msgTypeStr))
            {
                NDebug.LogError("LeanCloud OnMessageReceived from native code, but msgType = null");
                return null;
            }

            // System-room messages, and guild-room messages whose userId is "SYSTEM", keep only
            // content, ids and type, with SenderUserId set to "SYSTEM". This check must come
            // first, because the next branch also accepts the guild type. Types are compared as
            // text against the enum's integer value, so a padded or signed form of the same number
            // falls to the unsupported branch.
            if (msgTypeStr == ((int)ChatRoomType.ChatRoomTypeSystem).ToString() ||
                (msgTypeStr == ((int)ChatRoomType.ChatRoomTypeGuildRoom).ToString() && jsonHashtable["userId"].ToString().Equals("SYSTEM")))
            {
                // 系统消息
                int msgType = int.Parse(msgTypeStr);
                string msgId = jsonHashtable["msgId"].ToString();
                return new LeanCloudMessage()
                {
                    Content = content,
                    ConversationId = conversationId,
                    MsgType = msgType,
                    msgId = msgId,
                    SenderUserId = "SYSTEM"
                };
            }
            else if (msgTypeStr == ((int)ChatRoomType.ChatRoomTypeWorld).ToString() || msgTypeStr == ((int)ChatRoomType.ChatRoomTypeGuildRoom).ToString())
            {
                int msgType = int.Parse(msgTypeStr);
                string userId = jsonHashtable["userId"].ToString();
                string level = jsonHashtable["level"].ToString();
                string nickName = jsonHashtable["nickName"].ToString();
                string headIcon = jsonHashtable["headIcon"].ToString();
                string headBorder = jsonHashtable["headBorder"].ToString();
                string vipLevel = jsonHashtable["vipLevel"].ToString();
                string msgId = jsonHashtable["msgId"].ToString();
                return new LeanCloudMessage()
                {
                    Content = content,
                    ConversationId = conversationId,
                    SenderUserId = userId,
                    Level = level,
                    NickName = nickName,
                    HeadIcon = headIcon,
                    HeadBorder = headBorder,
                    VipLevel = vipLevel,
                    MsgType = msgType,
                    msgId = msgId
                };
            }
            else
            {
                NDebug.LogError("LeanCloud OnMessageReceived from native code, but msgType is not support = {0}", msgTypeStr);
                return null;
            }
        }
        catch (Exception e)
        {
            NDebug.LogError("GetLeanCloudMessageByJson error, e = {0}", e);
            return null;
        }
    }

    /// <summary>
	/// 接收实时消息
	/// </summary>
	[NoToLua]
    public void OnMessageReceived(string jsonString)
    {
        // Entries that fail to parse or have an unsupported type are only logged by the parser and
        // never reach the cache or Lua.
        LeanCloudMessage msg = GetLeanCloudMessageByJson(jsonString);
        if (msg != null)
        {
            AddNewMsg(msg);
            LuaScriptMgr.Instance.CallLuaFunction("OnReceiveLeanCloudMsg", msg);
        }
    }

    /// <summary>
    /// nve response
    /// </summary>
    /// <paramname="jsonString"></paramname>
    public void OnGuildBattleMsgReceived(string jsonString)
    {
        LeanCloudGuildBattleMessage msg = GetLeanCloudGuildBattleMsgByJson(jsonString);

        if (msg != null)
        {
            AddNewGuildBattleMsg(msg);
            LuaScriptMgr.Instance.CallLuaFunction("OnReceiveLeanCloudGuildBattleMsg", msg);
        }
    }

    /// <summary>
    /// 网络从断线状态恢复到连接状态时需要补消息
    /// </summary>
    /// <param name="clientId"></param>
    public void OnConnectionResume(string clientId)
    {
        // The clientId argument is not used; the stored ClientId is checked instead. Only the
        // world and guild rooms refetch history, and the content duplicate check in HistoryMsg
        // keeps already cached messages from being added again.
        if (NGlobal.MGame.IsOpenChat && !IsForbid && !string.IsNullOrEmpty(ClientId))
        {
            if (!string.IsNullOrEmpty(WorldRoomConvId))
            {
                GetHistoryMsg(WorldRoomConvId, HISTORY_MSG_COUNT);
            }
            if (!string.IsNullOrEmpty(GuildRoomConvId))
            {
                GetHistoryMsg(GuildRoomConvId, HISTORY_MSG_COUNT);
            }
        }
    }

    /// <summary>
    /// Caps each room list at NEW_MSG_MAX_COUNT by evicting index 0 from both the room list and
    /// toLuaMsg before appending. With a cap of 50 and 50 cached world messages, the 51st removes
    /// the first and the list stays at 50. List.Remove here matches the same object instance,
    /// because LeanCloudMessage does not override Equals. A message of an unknown type is stored
    /// nowhere.
    /// </summary>
    private void AddNewMsg(LeanCloudMessage msg)
    {
        List<LeanCloudMessage> oneTypeList = GetOneTypeMsgList(msg.MsgType);
        if (oneTypeList != null)
        {
            if (oneTypeList.Count >= NEW_MSG_MAX_COUNT)
            {
                Debug.LogWarning("###remove old msg , content = " + oneTypeList[0].Content);
                toLuaMsg.Remove(oneTypeList[0]);
                oneTypeList.RemoveAt(0);
            }
            oneTypeList.Add(msg);
            toLuaMsg.Add(msg);
        }
    }

    private void AddNewGuildBattleMsg(LeanCloudGuildBattleMessage msg)
    {
        // Uses the same cap as public rooms, but guild battle messages are never tracked in
        // toLuaMsg.
        List<LeanCloudGuildBattleMessage> oneTypeList = getOneTypeGuildBattleMsgList(msg.MsgType);
        if (oneTypeList != null)
        {
            if (oneTypeList.Count >= NEW_MSG_MAX_COUNT)
            {
                Debug.LogWarning("###remove old msg , content = " + oneTypeList[0].Content);
                oneTypeList.RemoveAt(0);
            }
            oneTypeList.Add(msg);
        }
    }

    /// <summary>
    /// 返回对应类型的消息列表
    /// </summary>
    /// <param name="msgType"></param>
    /// <returns></returns>
    private List<LeanCloudMessage> GetOneTypeMsgList(int msgType)
    {
        // Returns the live cached list, not a copy; AddNewMsg and the history duplicate check read
        // and change it directly. An unknown type is logged and gives null.
        if (msgType == (int)ChatRoomType.ChatRoomTypeWorld)
        {
            return newWorldMsg;
        }
        else if (msgType == (int)ChatRoomType.ChatRoomTypeGuildRoom)
        {
            return newGuildMsg;
        }
        else if (msgType == (int)ChatRoomType.ChatRoomTypeSystem)
        {
            return newSystemMsg;
        }
        else
        {
            NDebug.LogError("GetAllNewMsgInOneRoom fail, the msgType is unkonw, msgType = " + msgType);
            return null;
        }
    }

    /// <summary>
    /// The guild battle counterpart of GetOneTypeMsgList; it also returns the live list or null.
    /// </summary>
    private List<LeanCloudGuildBattleMessage> getOneTypeGuildBattleMsgList(int msgType)
    {
        if (msgType == (int)GuildBattleChatMsgTypeEnum.GuildRoom)
        {
            return newGuildBattleGuildMsg;
        }
        else if (msgType == (int)GuildBattleChatMsgTypeEnum.BattleRoom)
        {
            return newGuildBattleBattleMsg;
        }
        else
        {
            NDebug.LogError("getOneTypeGuildBattleMsgList fail, the msgType is unkonw, msgType = " + msgType);
            return null;
        }
    }

    public ArrayList GetAllNewMsgInOneRoom(int msgType)
    {
        List<LeanCloudMessage> list = GetOneTypeMsgList(msgType);

        if (list != null)
        {
            // Hands out a shallow ArrayList copy, so callers cannot add to or remove from the
            // cache, but the message objects themselves are shared. Returns null for an unknown
            // type.
            return new ArrayList(list);
        }
        else
        {
            return null;
        }
    }

    public ArrayList GetAllGuildBattleMsgInOneRoom(int msgType)
    {
        List<LeanCloudGuildBattleMessage> list = getOneTypeGuildBattleMsgList(msgType);
        if (list != null)
        {
            return new ArrayList(list);
        }
        else
        {
            return null;
        }
    }

    /// <summary>
	/// nve request
	/// </summary>
	/// <param name="clientId"></param>
	/// <param name="signature"></param>
	/// <param name="timestamp"></param>
	/// <param name="nonce"></param>
	public void LoginLeanCloud(string clientId, string signature, string timestamp, string nonce)
    {
        // Login completes asynchronously; rooms are entered only when native code calls
        // OnLoginSuccess.
        NManagerPlatform.Instance.LoginLeanCloud(clientId, signature, timestamp, nonce);
    }

    /// <summary>
    /// nve methed
    /// 发送消息
    /// </summary>
    /// <param name="content"></param>
    /// <param name="msgType"></param>
    public void SendTextMsgToGuildBattleRoom(string content, int msgType)
    {
        if (IsForbid)
        {
            NDebug.LogError("user(clientId = {0}) forbid to chat, but enter function! ", ClientId);
            return;
        }        
        // Any msgType other than GuildRoom selects the battle room.
        string conversationId = (msgType == (int)GuildBattleChatMsgTypeEnum.GuildRoom) ? GuildBattleGuildRoom : GuildBattleBattleRoom;
        if (string.IsNullOrEmpty(conversationId))
        {
            NDebug.LogError("SendTextMsgToGuildBattleRoom fail , can't find conversation by msgType, msgType = " + msgType);
            return;
        }
        int senderZoneId = NGlobal.MGame.ZoneID;
        long senderUserId = NGlobal.MGame.playerInfo.UserId;
        int senderGuildId = NGlobal.MGame.playerInfo.GuildId;
        // A player without a guild id of at least 1 cannot send to either guild battle room.
        if (senderGuildId < 1)
        {
            NDebug.LogError("SendTextMsgToGuildBattleRoom fail, senderGuildId < 1");
            return;
        }
        string senderUserName = NGlobal.MGame.playerInfo.NickName;
        // 标记之后一条发送的消息
        lastSendingGuildBattleMsg.Content = content;
        lastSendingGuildBattleMsg.ConversationId = conversationId;
        lastSendingGuildBattleMsg.MsgType = msgType;
        lastSendingGuildBattleMsg.SenderZoneId = senderZoneId;
        lastSendingGuildBattleMsg.SenderUserId = senderUserId;
        lastSendingGuildBattleMsg.SenderGuildId = senderGuildId;
        lastSendingGuildBattleMsg.SenderUserName = senderUserName;
        NManagerPlatform.Instance.sendTextMsgToGuildBattleRoom(conversationId, content, senderZoneId, senderUserId, senderGuildId, senderUserName, msgType);
    }

    /// <summary>
    /// nve methed
    /// 发送消息
    /// </summary>
    /// <param name="content"></param>
    /// <param name="msgType"></param>
    public void SendTextMsgToPublicChatRoom(string content, string conversationId, int msgType)
    {
        if (IsForbid)
        {
            NDebug.LogError("user(clientId = {0}) forbid to chat, but enter function! ", ClientId);
            return;
        }

        string userId = NGlobal.MGame.playerInfo.UserId.ToString();
        string level = NGlobal.MGame.playerInfo.Level.ToString();
        string nickName = NGlobal.MGame.playerInfo.NickName;
        string headIcon = NGlobal.MGame.playerInfo.Icon;
        string headBorder = NGlobal.MGame.playerInfo.Iconkuang;
        string vipLevel = NGlobal.MGame.Vip.VipLevel.ToString();
        // 标记之后一条发送的消息
        lastSendingMsg.msgId = "self_" + sendMsgCount + "_" + Guid.NewGuid().ToString();
        lastSendingMsg.SenderUserId = userId;
        lastSendingMsg.Level = level;
        lastSendingMsg.NickName = nickName;
        lastSendingMsg.HeadIcon = headIcon;
        lastSendingMsg.HeadBorder = headBorder;
        lastSendingMsg.VipLevel = vipLevel;
        lastSendingMsg.MsgType = msgType;
        lastSendingMsg.ConversationId = conversationId;
        // The server chat log gets the original content, while the room and the local echo get the
        // filtered text.
        string filterSrt = NManagerLanguage.GetStrReplacedFilterKey(content);
        SendLeanCloudChatLog(content, ChatType.ChatTypePublic, (ChatRoomType)msgType, conversationId);
        lastSendingMsg.Content = filterSrt;
        sendMsgCount++;
        // Below the minimum score, the message is never sent to the room and the player only sees
        // a local echo. At or above it, the message goes to native code and is echoed only when
        // OnSendTextMsgToPublicChatRoomSuccess is called.
        if (SafeScore < REGULAR_SEND_MIN_SCORE)
        {
            NDebug.LogWarning("Chat safe score less send min score");
            LeanCloudMessage msg = lastSendingMsg.GetClone();
            AddNewMsg(msg);
            LuaScriptMgr.Instance.CallLuaFunction("OnReceiveLeanCloudMsg", msg);
        }
        else
        {
            NManagerPlatform.Instance.SendTextMsgToPublicChatRoom(conversationId, filterSrt, userId, level, nickName, headIcon, headBorder, vipLevel, msgType);
        }
    }

    /// <summary>
    /// nve method
    /// 获取历史消息
    /// </summary>
    /// <param name="conversationId"></param>
    /// <param name="msgCount"></param>
    public void GetHistoryMsg(string conversationId, int msgCount)
    {
        // Only logs and forwards the request; nothing is cached here.
        NDebug.Log("@#$ unity GetHistoryMsg:   conversationId = {0},   msgCount = {1}", conversationId, msgCount);
        NManagerPlatform.Instance.GetHistoryMsg(conversationId, msgCount);
    }

    public static NManagerLeanCloud Instance
    {
        get
        {
            return m_instance;
        }
    }
    private static NManagerLeanCloud m_instance = null;

    /// <summary>
    /// 拉取到的数据
    /// </summary>
    private static List<GetJoinConversationSignatureResponse> signatureInfoList = new List<GetJoinConversationSignatureResponse>();
    /// <summary>
    /// 新消息
    /// </summary>
    private static List<LeanCloudMessage> toLuaMsg = new List<LeanCloudMessage>();
    /// <summary>
    /// 对应房间的新消息
    /// </summary>
    private static List<LeanCloudMessage> newWorldMsg = new List<LeanCloudMessage>();
    /// <summary>
    /// Every entry in these room lists is also in toLuaMsg, because AddNewMsg adds to and evicts
    /// from both, and every clearing path clears both.
    /// </summary>
    private static List<LeanCloudMessage> newSystemMsg = new List<LeanCloudMessage>();
    private static List<LeanCloudMessage> newGuildMsg = new List<LeanCloudMessage>();

    /// <summary>
    /// Guild battle caches are capped like the room lists but have no mirror list.
    /// </summary>
    private static List<LeanCloudGuildBattleMessage> newGuildBattleGuildMsg = new List<LeanCloudGuildBattleMessage>();
    private static List<LeanCloudGuildBattleMessage> newGuildBattleBattleMsg = new List<LeanCloudGuildBattleMessage>();

    /// <summary>
    /// 用于标记SDK返回信息
    /// </summary>
    private static LeanCloudMessage lastSendingMsg = new LeanCloudMessage();
    /// <summary>
    /// Overwritten by each guild battle send and cloned by its success callback. The config-driven
    /// limits below are read once, when the class is first initialized.
    /// </summary>
    private static LeanCloudGuildBattleMessage lastSendingGuildBattleMsg = new LeanCloudGuildBattleMessage();

    /// <summary>
    /// lean发送消息次数，用于清除上一个sendMsg 
    /// </summary>
    private static int sendMsgCount = 0;

    /// <summary>
    /// 每次聊天最大值 
    /// </summary>
    private static int NEW_MSG_MAX_COUNT = NGlobal.SysConfig.GetIntConfigValue("chat_new_message_max_count");

    /// <summary>
    /// 聊天最小安全值，小于此值，必须每条经过服务器过滤器
    /// </summary>
    private static int REGULAR_SEND_MIN_SCORE = NGlobal.SysConfig.GetIntConfigValue("chat_regular_send_min_score");

    /// <summary>
    /// 每次记载聊天记录条数
    /// </summary>
    private static int HISTORY_MSG_COUNT = NGlobal.SysConfig.GetIntConfigValue("chat_leancloud_get_history_count");
}
