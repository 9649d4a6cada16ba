/*
 * Implements the NPlatform operations on Android by forwarding each call to the Java side through
 * NUtils. Each call uses one of three bridges: functions on the current activity, static functions
 * on named Java classes, or instance functions looked up by class name. Arguments pass through
 * unchanged, and results come back as the requested generic type, so values such as UUIDs, locale
 * prices and MD5 digests are produced in Java. The chat calls must run in order: login and
 * conversation-join parameters are written into a signature class before the matching login or
 * enter call. The channel ID is the one value taken from C#, from NManagerThirdLogin.
 */
using System;
using UnityEngine;

public class NAndroidPlatform : NPlatform
{
    public void Init()
    {
        // do nothing
    }

    public void OpenWebView(string url, int x, int y, int width, int height, int screenWidth, int screenHeight)
    {
        // Passes the web view rectangle together with the screen size, so the Java side gets both
        // the requested area and the screen it was measured against.
        NUtils.CallAndroidActivityFunc("openWebView", url, x, y, width, height, screenWidth, screenHeight);
    }

    public void CloseWebView()
    {
        NUtils.CallAndroidActivityFunc("closeWebView");
    }
    
    public void KeyBack()
    {
        // The back key is not handled in C#; it only asks the activity to show its exit dialog.
        NUtils.CallAndroidActivityFunc("showExitDialog");
    }

    public string ChannelId()
    {
        return  NManagerThirdLogin.Instance.ChannelId();
    }
    
    public bool GetPushStatus()
    {
        // Push status is reported as off without asking the Java side.
        return false;
    }
    
    public string GetUUId()
    {
        return NUtils.CallAndroidActivityFunc<string>("getUUId");
    }
    
    public void ClearUUId ()
    {
        NUtils.CallAndroidActivityFunc("clearUUId");
    }

    public void SetUUId (string uuid)
    {
        NUtils.CallAndroidActivityFunc("setUUId", uuid);
    }
    
    public string GetDeviceId()
    {
        return NUtils.CallAndroidActivityFunc<string>("getDeviceId");
    }

    public string MD5(byte[] inputBytes)
    {
        // Both MD5 overloads hash in Java; the byte array and the string go to separate Java
        // methods, so the string's byte encoding is decided there.
        string md5String = NUtils.CallAndroidStaticFunc<string>("com.norbelio.util.NPlatform", "md5ByBytes", inputBytes);
        return md5String;
    }
    
    public string MD5(string inputString)
    {
        string md5String = NUtils.CallAndroidStaticFunc<string>("com.norbelio.util.NPlatform", "md5ByString", inputString);
        return md5String;
    }

    // 音频权限暂时默认为true
    public bool GetAudioPermission()
    {
        return true;
    }

    public bool SaveToDCIM(string dirName, string fileName, byte[] data)
    {
        bool saveToDCIM = NUtils.CallAndroidStaticFunc<bool>("com.norbelio.util.NPlatform", "SaveToDCIM", dirName, fileName, data);
        return saveToDCIM;
    }

    public bool CopyTextToDevice(string text)
    {
        bool saveToTXT = NUtils.CallAndroidStaticFunc<bool>("com.norbelio.util.NPlatform", "CopyTextToDevice", text);
        return saveToTXT;
    }
    
    public void LoginLeanCloud(string clientId, string signature, string timestamp, string nonce)
    {
        // Only the client ID and timestamp are logged, so the signature and nonce stay out of the
        // log.
        NDebug.LogWarning(string.Format("@LoginLeanCloud@ clientId = {0}, timestamp = {1}", clientId, timestamp));
        // 首先，准备好登陆leanCloud需要的参数
        SetLeanCloudLoginSignature(signature, timestamp, nonce);
        NUtils.CallAndroidInstanceFunc("com.norbelio.leancloud.NLeanCloudApp", "login", clientId);
    }

    public void GetHistoryMsg(string conversationId, int msgCount)
    {
        NDebug.LogWarning("@#$ Android GetHistoryMsg, conversationId = {0}, msgCount = {1}", conversationId, msgCount);
        NUtils.CallAndroidInstanceFunc("com.norbelio.leancloud.NLeanCloudApp", "getHistoryChatMsg", conversationId, msgCount);
    }

    public void LogoutLeanCloud(string clientId)
    {
        NUtils.CallAndroidInstanceFunc("com.norbelio.leancloud.NLeanCloudApp", "logout", clientId);
    }

    public void SetLeanCloudLoginSignature(string signature, string timestamp, string nonce)
    {
        NDebug.LogWarning(string.Format("@SetLeanCloudLoginSignature@ timestamp = {0}", timestamp));
        // Stores the login parameters on the Java signature class. LoginLeanCloud calls this
        // before login, and any direct caller has to do the same before logging in.
        NUtils.CallAndroidStaticFunc("com.norbelio.leancloud.NSignatureFactory", "setLoginParams", signature, timestamp, nonce);
    }

    public void EnterConversation(string conversationId, string signature, string timestamp, string nonce)
    {
        // Join parameters are stored first, so they are already in place when enterConversation
        // runs on the next line.
        NUtils.CallAndroidStaticFunc("com.norbelio.leancloud.NSignatureFactory", "setJoinConversationParams", conversationId, signature, timestamp, nonce);
        NUtils.CallAndroidInstanceFunc("com.norbelio.leancloud.NLeanCloudApp", "enterConversation", conversationId);
    }

    public void LeaveConversation(string conversationId)
    {
        NUtils.CallAndroidInstanceFunc("com.norbelio.leancloud.NLeanCloudApp", "leaveConversation", conversationId);
    }

    public void SendTextMsgToPublicChatRoom(string conversationId, string content, string senderUserId, string level, string nickName, string headIcon, string headBorder, string vipLevel, int msgType)
    {
        NUtils.CallAndroidInstanceFunc("com.norbelio.leancloud.NLeanCloudApp", "sendTextMsgToPublicChatRoom", conversationId, content, senderUserId, level, nickName, headIcon, headBorder, vipLevel, msgType);
    }

    public void sendTextMsgToGuildBattleRoom(string conversationId, string content, int senderZoneId, Int64 senderUserId, int senderGuildId, string senderUserName, int msgType)
    {
        // The sender user ID goes across the bridge as a 64-bit value, unlike the string IDs used
        // by the public room call.
        NUtils.CallAndroidInstanceFunc("com.norbelio.leancloud.NLeanCloudApp", "sendTextMsgToGuildBattleRoom", conversationId, content, senderZoneId, senderUserId, senderGuildId, senderUserName, msgType);
    }

    public string GetProductLocalePrice(string productId)
    {
        return NUtils.CallAndroidActivityFunc<string>("getProductLocalePrice", productId);
    }

    public void RatedGame(string content, string leftDes, string rightDes)
    {
        NUtils.CallAndroidStaticFunc("com.norbelio.util.NPlatform", "ratedGame", content, leftDes, rightDes);
    }

    // 支付相关
    public void QueryPurchased()
    {
        //调用安卓支付
        NUtils.CallAndroidInstanceFunc("com.norbelio.game.NGooglePay", "queryPurchased");
    }
    
    public void ConsumePurchased(string productId)
    {
        //调用安卓支付
        NUtils.CallAndroidInstanceFunc("com.norbelio.game.NGooglePay", "consumePurchased", productId);
    }
    
    /// <summary>
    /// The ext string is handed to the Java purchase call unchanged, next to the product ID.
    /// </summary>
    public void PurchaseProduct(string productId, string ext)
    {
        //调用安卓支付
        NUtils.CallAndroidInstanceFunc("com.norbelio.game.NGooglePay", "purchase", productId, ext);
    }

	public byte[] LoadAssetBundle(string path)
    {
		bool gZip = false;
		gZip = true;
		// The activity loads the bundle with the gzip flag passed as true, and the bytes come back
		// in one array.
		return NUtils.CallAndroidActivityFunc<byte[]>("LoadAssetBundle", path, gZip);
	}

    public string GetLocalUserInfo()
    {
        // Local user info crosses the bridge as one string in both directions.
        return NUtils.CallAndroidActivityFunc<string>("GetLocalUserInfo");
    }

    public void SetLocalUserInfo(string data)
    {
        NUtils.CallAndroidActivityFunc("SetLocalUserInfo", data);
    }
}
