using UnityEngine;

/// <summary>
/// NPlatform用来识别机器是否越狱或者root等环境，不同的手机适配处理工具
/// </summary>
public interface NPlatform {
	/// <summary>
	/// Init this instance.
	/// </summary>
	void Init ();

	/// <summary>
	/// 打开WebView.
	/// </summary>
	/// <param name="url">Url.</param>
	/// <param name="x">窗口左上角X坐标.</param>
	/// <param name="y">窗口左上角Y坐标.</param>
	/// <param name="width">窗口宽度.</param>
	/// <param name="height">窗口高度.</param>
	/// <param name="screenWidth">UnityGameTexture宽度.</param>
	/// <param name="screenHeight">UnityGameTexture高度.</param>
	void OpenWebView (string url, int x, int y, int width, int height, int screenWidth, int screenHeight);
	/// <summary>
	/// 隐藏WebView.
	/// </summary>
	void CloseWebView ();

	/// <summary>
	/// Android返回按键处理
	/// </summary>
	void KeyBack ();

	/// <summary>
	/// 获取渠道ID
	/// </summary>
	string ChannelId ();

	/// <summary>
	/// 推送开关
	/// </summary>
	bool GetPushStatus ();

	/// <summary>
	/// 获取UUID
	/// </summary>
	string GetUUId ();

	/// <summary>
	/// 清除UUID信息
	/// </summary>
	void ClearUUId ();

	/// <summary>
	/// 设置UUID
	/// </summary>
	void SetUUId (string uuid);

	/// <summary>
	/// 获取设备ID
	/// </summary>
	string GetDeviceId ();

	/// <summary>
	/// MD5的UUID
	/// </summary>
	string MD5 (byte[] inputBytes);

	/// <summary>
	/// MD5处理
	/// </summary>
	string MD5 (string inputString);

	bool GetAudioPermission();

	bool SaveToDCIM (string dirName, string fileName, byte[] data);

	bool CopyTextToDevice (string text);

	/// <summary>
	/// Chat login takes a signature, timestamp and nonce with the client id. EnterConversation
	/// takes the same triple, while the logout and leave calls need only the id.
	/// </summary>
	void LoginLeanCloud (string clientId, string signature, string timestamp, string nonce);

	void LogoutLeanCloud (string clientId);

	void EnterConversation (string conversationId, string signature, string timestamp, string nonce);

	void LeaveConversation (string conversationId);

	void SendTextMsgToPublicChatRoom (string conversationId, string content, string senderUserId, string level, string nickName, string headIcon, string headBorder, string vipLevel, int msgType);
	/// <summary>
	/// Unlike the public room, the guild battle room identifies the sender by numeric zone, user
	/// and guild ids rather than by strings carrying level and VIP data.
	/// </summary>
	void sendTextMsgToGuildBattleRoom (string conversationId, string content, int senderZoneId, long senderUserId, int senderGuildId, string senderUserName, int msgType);

	void GetHistoryMsg (string conversationId, int msgCount);

	string GetProductLocalePrice (string productId);

	void RatedGame (string content, string leftDes, string rightDes);

	/// <summary>
	/// QueryPurchased returns nothing, so purchase results cannot come back from this call itself;
	/// ConsumePurchased then acts on a single productId.
	/// </summary>
	void QueryPurchased ();
	void ConsumePurchased (string productId);

	void PurchaseProduct (string productId, string ext);

	/// <summary>
	/// Loads an asset bundle.
	/// </summary>
	/// <returns>The asset bundle.</returns>
	/// <param name="path">assetBundle路径</param>
	byte[] LoadAssetBundle (string path);

	string GetLocalUserInfo ();

	void SetLocalUserInfo (string data);
}
