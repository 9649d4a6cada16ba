/*
 * Stands in for the device platform while running inside the Unity editor, returning fixed or
 * locally generated values so the game runs without native code. Identifiers are drawn at random
 * once and kept in PlayerPrefs, and MD5 is computed in C# with System.Security.Cryptography. Web
 * view, rating, purchase query and user-info calls do nothing or return empty results. Chat calls
 * go to NLeanCloudApp.Instance and then, in the same call, report success to
 * NGlobal.MGame.ManagerLeanCloud, so the callbacks run before the method returns. History requests
 * are answered from built-in sample messages for two known conversation IDs.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

public class NEditorPlatform : NPlatform
{
    /// <summary>
    /// Fixed channel ID that ChannelId returns in the editor.
    /// </summary>
    private string m_channelId = "999999";

    public void Init()
    { 
    }
	
	public void KeyBack()
    {
    }

    public void OpenWebView(string url, int x, int y, int width, int height, int screenWidth, int screenHeight)
    {
    }
    
    public void CloseWebView()
    {
    }

    public string ChannelId()
    {
        return m_channelId;
    }
    
    public bool GetPushStatus()
    {
        return false;
    }

    public string GetUUId()
    {
        // A random candidate from 0 to 99999 is drawn on every call but used only when no "uuid"
        // key exists yet. Writing it back makes later calls stable: if the first call stores
        // "4821", every later call returns "4821" until ClearUUId deletes the key.
        string uuId = UnityEngine.Random.Range(0, 100000).ToString();
        uuId = PlayerPrefs.GetString("uuid", uuId);
        PlayerPrefs.SetString("uuid", uuId);

        return uuId;
    }
    
    public void ClearUUId ()
    {
        // Deleting the key makes the next GetUUId draw and store a new random ID.
        PlayerPrefs.DeleteKey("uuid");
    }

    public void SetUUId (string uuid)
    {
        // 不需要，服务器端不存储
    }
    
    public string GetDeviceId()
    {
        // Follows the same pattern as GetUUId under the "deviceId" key, but no method in this
        // class deletes it, so the value stays in PlayerPrefs.
        string deviceId = UnityEngine.Random.Range(0, 100000).ToString();
        deviceId = PlayerPrefs.GetString("deviceId", deviceId);
        PlayerPrefs.SetString("deviceId", deviceId);

        return deviceId;
    }

    public string MD5(byte[] inputBytes)
    {
        // Each byte becomes two uppercase hex characters, so the 16-byte digest always turns into
        // a 32-character string.
        System.Security.Cryptography.MD5 md5= System.Security.Cryptography.MD5.Create();
        byte[] hash = md5.ComputeHash(inputBytes);
        
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            sb.Append(hash[i].ToString("X2"));
        }
        
        return sb.ToString();
    }
    
    public string MD5(string inputString)
    {
        // ASCII encoding replaces each non-ASCII character with '?', so only ASCII input is hashed
        // by its own characters.
        byte[] source = Encoding.ASCII.GetBytes(inputString);
        return MD5(source);
    }

    public bool GetAudioPermission()
    {
        return true;
    }

    public bool SaveToDCIM(string dirName, string fileName, byte[] data)
    {
        // Saving and copying report success without touching the file system or the clipboard.
        return true;
    }
    
    public bool CopyTextToDevice(string text)
    {
        return true;
    }

    public void LoginLeanCloud(string clientId, string signature, string timestamp, string nonce)
    {
        NDebug.Log("Mock leancloud login success in Editor, clientId = {0}", clientId);
        // The host's chat plugin stand-in carries the lines between the players; it signs in before the rooms are entered.
        NLeanCloudApp.Instance.login(clientId);
        // Success is reported right after the mock login, so the chat manager's login handler runs
        // inside this call.
        NGlobal.MGame.ManagerLeanCloud.OnLoginSuccess(clientId);    
    }

    public void LogoutLeanCloud(string clientId)
    {
        // Logout reports nothing back to the chat manager, unlike login and enter.
        NLeanCloudApp.Instance.logout(clientId);
    }

    public void EnterConversation(string conversationId, string signature, string timestamp, string nonce)
    {
        NDebug.Log("Mock leancloud enterConversation success in Editor, conversationId = {0}", conversationId);
        NLeanCloudApp.Instance.enterConversation(conversationId);
        // Joining reports success straight away; the signature, timestamp and nonce are ignored
        // here.
        NGlobal.MGame.ManagerLeanCloud.OnJoinConversationSuccess(conversationId);
    }

    public void LeaveConversation(string conversationId)
    {
        NDebug.Log("Mock leancloud leaveConversation success in Editor, conversationId = {0}", conversationId);
        // Leaving only informs the mock chat app, and no callback to the chat manager follows.
        NLeanCloudApp.Instance.leaveConversation(conversationId);
    }

    public void SendTextMsgToPublicChatRoom(string conversationId, string content, string senderUserId, string level, string nickName, string headIcon, string headBorder, string vipLevel, int msgType)
    {
        NDebug.Log("Mock leancloud sendTextMsgToPublicChatRoom success in Editor, conversationId = {0}, content = {1}", conversationId, content);
        NLeanCloudApp.Instance.sendTextMsgToPublicChatRoom(conversationId, content, senderUserId, level, nickName, headIcon, headBorder, vipLevel, msgType);
        // The success callback receives only the message content, not the room or sender fields.
        NGlobal.MGame.ManagerLeanCloud.OnSendTextMsgToPublicChatRoomSuccess(content);
    }

    public void sendTextMsgToGuildBattleRoom(string conversationId, string content, int senderZoneId, Int64 senderUserId, int senderGuildId, string senderUserName, int msgType)
    {
        NLeanCloudApp.Instance.sendTextMsgToGuildBattleRoom(conversationId, content, senderZoneId, senderUserId, senderGuildId, senderUserName, msgType);
        NGlobal.MGame.ManagerLeanCloud.OnSendTextMsgToGuildBattleRoomSuccess(content);
    }

    public void GetHistoryMsg(string conversationId, int msgCount)
    {
        // Starts empty, so any conversation ID other than the two mock rooms reports an empty
        // history to the chat manager.
        string historyMsg = string.Empty;
        NDebug.Log("Mock leancloud getHistoryMsg in Editor, input param: conversationId = {0}, msgCount = {1}", conversationId, msgCount);

        // msgCount is only logged; the sample history has a fixed length whatever count is asked
        // for: six entries for the world room and two for the guild room.
        if (conversationId.Equals("mock_leancloud_world_room"))
        {
            // Six JSON message entries are joined into one string, and each one, including the
            // last, is followed by the separator "@^#history&$*".
            historyMsg = "{\"conversationId\":\"mock_leancloud_world_room\",\"msgId\":\"kXGS4HxSRE2WaQEDwJvJMA\",\"msgType\":1,\"userId\":\"10085\",\"vipLevel\":\"10\",\"nickName\":\"tester\",\"headIcon\":\"c003\",\"content\":\"Exfg\",\"headBorder\":\"c2bgk1\",\"level\":\"80\"}@^#history&$*" +
                "{\"conversationId\":\"mock_leancloud_world_room\",\"msgId\":\"OiS7XwNMRCaO_lvChA_DGA\",\"msgType\":1,\"userId\":\"10085\",\"vipLevel\":\"10\",\"nickName\":\"tester\",\"headIcon\":\"c003\",\"content\":\"Fcg\",\"headBorder\":\"c2bgk1\",\"level\":\"80\"}@^#history&$*" +
                "{\"conversationId\":\"mock_leancloud_world_room\",\"msgId\":\"vLGbAdvtQ2qO31grxN7lmA\",\"msgType\":1,\"userId\":\"10085\",\"vipLevel\":\"10\",\"nickName\":\"tester\",\"headIcon\":\"c003\",\"content\":\"Fcbh\",\"headBorder\":\"c2bgk1\",\"level\":\"80\"}@^#history&$*" +
                "{\"conversationId\":\"mock_leancloud_world_room\",\"msgId\":\"NmFPAh+4T9ew+VKLBBXgkg\",\"msgType\":1,\"userId\":\"10085\",\"vipLevel\":\"10\",\"nickName\":\"tester\",\"headIcon\":\"c003\",\"content\":\"Fvh\",\"headBorder\":\"c2bgk1\",\"level\":\"80\"}@^#history&$*" +
                "{\"conversationId\":\"mock_leancloud_world_room\",\"msgId\":\"qtQ+wSvuRLWSjyAGmXmMsw\",\"msgType\":1,\"userId\":\"10085\",\"vipLevel\":\"10\",\"nickName\":\"tester\",\"headIcon\":\"c003\",\"content\":\"Fhvhh\",\"headBorder\":\"c2bgk1\",\"level\":\"80\"}@^#history&$*" +
                "{\"conversationId\":\"mock_leancloud_world_room\",\"msgId\":\"_le+xdphRVKGjCjgmd0lGg\",\"msgType\":1,\"userId\":\"10085\",\"vipLevel\":\"10\",\"nickName\":\"tester\",\"headIcon\":\"c003\",\"content\":\"Fcg\",\"headBorder\":\"c2bgk1\",\"level\":\"80\"}@^#history&$*";
        }
        else if (conversationId.Equals("mock_leancloud_guild_room"))
        {
            // Two entries with userId SYSTEM and msgType 3, whose content fields carry their own
            // tagged, pipe-separated text; the same separator ends each entry.
            historyMsg = "{\"conversationId\":\"mock_leancloud_guild_room\",\"msgId\":\"kXGS4jedxE2WaQEDwJvJMA\",\"msgType\":3,\"userId\":\"SYSTEM\",\"content\":\"{&&guildLevelPublish&&}1|我是长老|2|2|7000008\"}@^#history&$*" +
                "{\"conversationId\":\"mock_leancloud_guild_room\",\"msgId\":\"kXn6ededxE2WaQEDwJvJMA\",\"msgType\":3,\"userId\":\"SYSTEM\",\"content\":\"{&&guildLevelAutoPublish&&}3|3|7000016\"}@^#history&$*";
        }

        // The history is handed to the chat manager within this call, even when it is empty.
        NGlobal.MGame.ManagerLeanCloud.HistoryMsg(historyMsg);
    }

    public string GetProductLocalePrice(string productId)
    {
        // No locale price is available in the editor, so callers receive an empty string.
        return string.Empty;
    }

    public void RatedGame(string content, string leftDes, string rightDes)
    {
        // 编辑器不执行
    }

    // 支付添加
    public void QueryPurchased()
    {
    }

    public void ConsumePurchased(string productId)
    {
    }

    public void PurchaseProduct(string productId, string ext)
    {
        // The host has no store of its own; its billing stand-in answers through PurchaseHandle.
        GooglePlayBilling.Purchase(productId, ext);
    }

	public	byte[] LoadAssetBundle(string path)
	{
		// Callers get null instead of bundle bytes, so any caller using the result has to handle
		// null in the editor.
		return null;
	}

    public string GetLocalUserInfo()
    {
        // Returns an empty string, and SetLocalUserInfo discards its data, so nothing is kept
        // between calls.
        return string.Empty;
    }

    public void SetLocalUserInfo(string data)
    {
    }
}
