using UnityEngine;
using System;
using System.Collections;
using System.Text.RegularExpressions;
using LuaInterface;

using System.Collections.Generic;

/// <summary>
/// 平台相关的扩展模块接口以及相关功能。
/// </summary>
public class NManagerPlatform : MonoBehaviour
{
    /// <summary>
    /// Private so instances come only from AddComponent in Initialize; Unity can still construct
    /// it.
    /// </summary>
    private NManagerPlatform()
    {

    }

    /// <summary>
    /// Set in Awake, so this stays null until Initialize has created the host object.
    /// </summary>
    private static NManagerPlatform m_instance = null;
    public static NManagerPlatform Instance
    {
        get
        {
            return m_instance;
        }
    }

    #region - 平台实现 -
    /// <summary>
    /// Created on first use of PlatformImpl and shared by every instance; only the Android
    /// implementation is ever created here.
    /// </summary>
    private static NPlatform _platformImpl = null;
    public static NPlatform PlatformImpl
    {
        get
        {
            // Init runs once, on the first access, before the instance is returned to any caller.
            if (_platformImpl == null)
            {
                
#if UNITY_ANDROID && !UNITY_EDITOR
                _platformImpl = new NAndroidPlatform();
#else
                _platformImpl = new NEditorPlatform();
#endif
                _platformImpl.Init();
                
            }
            return _platformImpl;
        }
    }
    #endregion

    /// <summary>
    /// Call once at startup; a second call adds a second component whose Awake replaces m_instance.
    /// </summary>
    public static void Initialize()
    {
        GameObject go = new GameObject("NPlatform");
        go.AddComponent<NManagerPlatform>();
        // Keeps the platform host alive across scene loads so the instance and running coroutines
        // survive.
        DontDestroyOnLoad(go);
    }

    /// <summary>
    /// Instance is assigned in Awake rather than Start so other objects can reach it during their
    /// own Start.
    /// </summary>
    void Awake()
    {
        m_instance = this;
    }

    void Start()
    {
        Init();
    }
    void Init()
    {        
        InitBugly();
    }

    /// <summary>
    /// The Bugly config calls come before InitWithAppId so they apply to that init; the exception
    /// handler is enabled last.
    /// </summary>
    private void InitBugly()
    {
        BuglyAgent.ConfigDebugMode(false);
        // ChannelId goes through PlatformImpl, so this also triggers the platform's lazy Init.
        BuglyAgent.ConfigDefault(ChannelId(), null, null, 0);
        BuglyAgent.InitWithAppId("YOUR_BUGLY_APP_ID");
        BuglyAgent.EnableExceptionHandler();
    }


    #region 操作系统相关
    /// <summary>
    /// 处理back键 物理按键  手机自带按键
    /// </summary>
    public void KeyBack()
    {
        PlatformImpl.KeyBack();
    }

    public bool GetAudioPermission()
    {
        return PlatformImpl.GetAudioPermission();
    }

    //保存文件
    public bool SaveToDCIM(string dirName, string fileName, byte[] data)
    {
        return PlatformImpl.SaveToDCIM(dirName, fileName, data);
    }

    //复制至系统剪贴板
    public bool CopyTextToDevice(string text)
    {
        return PlatformImpl.CopyTextToDevice(text);
    }

    //获取手机推送状态
    public bool GetPushStatus()
    {
        return PlatformImpl.GetPushStatus();
    }

    //设置手机推送状态
    public void SetPushStatus()
    {
    }

    public string GetUUId()
    {
        return PlatformImpl.GetUUId();
    }

    public void ClearUUId()
    {
        PlatformImpl.ClearUUId();
    }

    public void SetUUId(string uuid)
    {
        PlatformImpl.SetUUId(uuid);
    }
    #endregion

    #region 设备、SDK相关
    /// <summary>
    /// GetDeviceId 获取设备唯一Id。
    /// </summary>
    public string GetDeviceId()
    {
        NDebug.Log("NEditorPlatform.GetDeviceId : {0}", PlatformImpl.GetDeviceId());
        return PlatformImpl.GetDeviceId();
    }

    /// <summary>
    /// True between a successful OpenWebView and CloseWebView; while true, further opens are
    /// ignored.
    /// </summary>
    private bool m_loadWebView = false;

    /// <summary>
    /// Opens the web view.
    /// </summary>
    /// <param name="url">URL.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="width">Width.</param>
    /// <param name="height">Height.</param>
    public void OpenWebView(string url, int x, int y, int width, int height)
    {
        if (m_loadWebView)
        {
            //WebView 暂不支持重复打开
            return;
        }

        int x1 = x;
        int y1 = y;
        int width1 = width;
        int height1 = height;

        // Callers pass rectangles in 640x960 design units; they are scaled to real pixels below.
        float designWidth = 640.0f;
        float designHeight = 960.0f;  //设计目标

        // Wide enough or tall screens scale by width: 1080x1920 has ratio 1.78 >= 1.5, so rate =
        // 1080/640 = 1.6875 and x = 100 becomes 168.
        float rateWidth = (Screen.width) / designWidth;

        // Screens squatter than 2:3 scale by height instead: 1536x2048 has ratio 1.33 < 1.5, so
        // rate = 2048/960 = 2.13 and the rectangle still fits vertically.
        if ((Screen.height * 1.0f / Screen.width) < (designHeight / designWidth))
        {
            //只作用于iphone以下
            rateWidth = Screen.height / designHeight;
        }

        // The casts truncate toward zero, so scaled sizes can be one pixel short.
        width = (int)((rateWidth) * width1);
        height = (int)((rateWidth) * height1);

        x = (int)((rateWidth) * x1);
        y = (int)((rateWidth) * y1);

        // The real screen size is passed along so the native side can place the scaled rectangle.
        PlatformImpl.OpenWebView(url, x, y, width, height, Screen.width, Screen.height);
        m_loadWebView = true;

    }

    /// <summary>
    /// Closes the web view.
    /// </summary>
    public void CloseWebView()
    {
        PlatformImpl.CloseWebView();
        m_loadWebView = false;
    }

    /// <summary>
    /// 返回渠道ID
    /// </summary>
    /// <returns>The identifier.</returns>
    public string ChannelId()
    {
        return PlatformImpl.ChannelId();
    }

    /// <summary>
    /// MD5 Encryption
    /// </summary>
    /// <param name="inputBytes">Input bytes.</param>
    public string MD5(byte[] inputBytes)
    {
        // Upper-cased so hashes compare equal whatever case the platform returns.
        return PlatformImpl.MD5(inputBytes).ToUpper();
    }

    /// <summary>
    /// 加密
    /// </summary>
    /// <returns>The MD 5.</returns>
    /// <param name="inputString">Input string.</param>
    public string MD5(string inputString)
    {
        return PlatformImpl.MD5(inputString).ToUpper();
    }
    #endregion

    /// <summary>
    /// 解密公共密码 
    /// </summary>
    /// <returns>The data.</returns>
    public byte[] Decode90km(byte[] codes)
    {
        // Works in place: the caller's array is overwritten and the same array is returned.
        return Decode90km_impl(codes);
    }
    #region 联网

    /// <summary>
    /// 联网
    /// </summary>
    public void OpenWWW(string url, Callback<int, string> callback)
    {
        StartCoroutine(OpenWWWImpl(url, callback));

    }

    IEnumerator OpenWWWImpl(string url, Callback<int, string> callback)
    {
        // The using block disposes the request after the callback has run.
        using (WWW www = new WWW(url))
        {
            yield return www;

            if (www != null && www.isDone && string.IsNullOrEmpty(www.error))
            {

                try
                {
                    string message = www.text;
                    // Regex.Split keeps capture groups, so "code=3&ext=ok" splits to "", "3",
                    // "ok", "", which puts the code in tokens[1] and ext in tokens[2].
                    Regex regex = new Regex("code=(.*)&ext=(.*)");
                    string[] tokens = regex.Split(message);
                    // A body without the expected shape or a non-numeric code throws here and is
                    // reported as code -1.
                    int code = Convert.ToInt32(tokens[1]);
                    string ext = tokens[2];

                    callback(code, ext);
                }
                catch (Exception ex)
                {
                    NDebug.LogError("OpenWWW : {0}, exception : {1}", url, ex.Message);
                    callback(-1, NManagerLanguage.TextByKeyAndValue("login_authentication_exception"));
                }

            }
            else
            {
                // -2 means the request itself failed, as opposed to -1 for a response that could
                // not be parsed.
                callback(-2, NManagerLanguage.TextByKeyAndValue("login_authentication_exception"));
                NDebug.LogError("OpenWWW : {0}, code = -2", url);
            }
        }
    }

    /// <summary>
    /// 解密公用密码
    /// </summary>
    /// <returns>The decoded data.</returns>
    /// <param name="codes">密文.</param>
    byte[] Decode90km_impl(byte[] codes)
    {
        byte[] keys = System.Text.Encoding.ASCII.GetBytes("DECODE_KEY_PLACEHOLDER");
        int keysSize = keys.Length;
        // Each byte is XORed with the key byte at the same position modulo the key length, so
        // applying it twice restores the input.
        for (int i = 0; i < codes.Length; i++)
        {
            codes[i] = (byte)(codes[i] ^ keys[i % keysSize]);
        }

        return codes;
    }


    /// <summary>
    /// Load the specified url and callback.
    /// </summary>
    /// <param name="url">URL.</param>
    /// <param name="callback">Callback.</param>
    public void LoadWWW(string url, Callback<bool, string> callback)
    {
        StartCoroutine(WWWImpl(url, (error, response) =>
        {
            callback(error, response);
        }));
    }

    /// <summary>
    /// The callback gets (true, empty) if the request has not finished within outtime seconds.
    /// </summary>
    public void LoadWWWByTime(string url, Callback<bool, string> callback, float outtime = 3.0f)
    {
        StartCoroutine(WWWImpl(url, (error, response) =>
        {
            callback(error, response);
        },outtime));
    }
    

    /// <summary>
    /// Lua callers get the same timeout behaviour as LoadWWW, with the default 3 seconds.
    /// </summary>
    [System.Obsolete("user LoadWWW instead")]
    public void WWWLoad(string url, LuaFunction callback)
    {
        StartCoroutine(WWWImpl(url, (error, response) =>
        {
            callback.Call(error, response);
        }));
    }

    /// <summary>
    /// A timer coroutine races the request; whichever finishes first reports, and the callback runs
    /// at most once.
    /// </summary>
    IEnumerator WWWImpl(string url, Callback<bool, string> callback,float outtime = 3.0f)
    {
        bool error = true;
        string response = string.Empty;
        bool isover = false;
        // The lambda shares error, response, isover and callback with this iterator, so setting
        // callback to null there stops the later report below.
        Coroutine handle = StartCoroutine(WaitTimeWWW(outtime, () => {
            if (!isover)
            {
                error = true;
                response = string.Empty;
                callback(error, response);
                // Clearing the shared callback is what keeps a late response from reporting a
                // second time.
                callback = null;
            }
        }));
        // The request is not aborted on timeout; it runs to completion and its result is dropped.
        using (WWW www = new WWW(url))
        {
            yield return www;
            if (www != null && www.isDone && string.IsNullOrEmpty(www.error))
            {
                error = false;
                response = www.text;
            }
            else
            {
                error = true;
                response = www.error;
            }
        }
        // Set before reporting so a timer that fires in the same frame skips its own report.
        isover = true;
        if (callback!=null)
        {
            callback(error, response);
        }
        // Stops the timer once the request has reported, so it cannot fire afterwards.
        StopCoroutine(handle);
    }
    private System.Collections.IEnumerator WaitTimeWWW(float timeout,Callback callback)
    {
        yield return new WaitForSeconds(timeout);
        callback();
    }
    #endregion

    #region leanCloud
    /**
	* 登录(创建聊天的客户端)
	* 
	*
	* @param clientId	聊天的客户端Id
	*
	*/
    public void LoginLeanCloud(string clientId, string signature, string timestamp, string nonce)
    {
        PlatformImpl.LoginLeanCloud(clientId, signature, timestamp, nonce);
    }

    /**
	* 登出(销毁聊天的客户端)
	* 
	* @param clientId	聊天的客户端Id
	*/
    public void LogoutLeanCloud(string clientId)
    {
        PlatformImpl.LogoutLeanCloud(clientId);
    }

    /**
	 * 加入(某个大厅&)聊天室
	 * 
	 * @param conversationId	聊天室Id
	 */
    public void EnterConversation(string conversationId, string signature, string timestamp, string nonce)
    {
        NDebug.Log(string.Format("PlatformImpl: try to enter leanCloud room, conversationId = {0}, timestamp = {1}",
            conversationId, timestamp));
        PlatformImpl.EnterConversation(conversationId, signature, timestamp, nonce);
    }

    /**
	 * 离开(某个大厅&)聊天室
	 * 
	 * @param conversationId	聊天室Id
	 */
    public void LeaveConversation(string conversationId)
    {
        NDebug.Log(string.Format("try to leave leanCloud room, conversationId = {0}", conversationId));
        PlatformImpl.LeaveConversation(conversationId);
    }

    /**
	 * 发送消息(到提前创建好的公共聊天室)
	 * （玩家不能加私聊功能，都是公开的）
	 * @param conversationId	公共聊天室Id
	 * @param content			发送内容
	 * @param senderUserId		发送者Id
	 * @param level				发送者等级
	 * @param nickName			发送者昵称
	 * @param headIcon			发送者头像
	 * */
    public void SendTextMsgToPublicChatRoom(string conversationId, string content, string senderUserId, string level, string nickName,
        string headIcon, string headBorder, string vipLevel, int msgType)
    {
        PlatformImpl.SendTextMsgToPublicChatRoom(conversationId, content, senderUserId, level, nickName, headIcon, headBorder, vipLevel,msgType);
    }

    /**
	 * 发送消息(到预先创建好的帮战聊天室)
	 * */
    public void sendTextMsgToGuildBattleRoom(string conversationId, string content, int senderZoneId, long senderUserId,
        int senderGuildId, string senderUserName, int msgType)
    {
        PlatformImpl.sendTextMsgToGuildBattleRoom(conversationId, content, senderZoneId, senderUserId, senderGuildId, senderUserName,msgType);
    }

    /**
	 * 拉取聊天室的历史记录
	 * 
	 * @param  conversationId	聊天室Id
	 * @param	msgCount		拉取条目数目
	 * */
    public void GetHistoryMsg(string conversationId, int msgCount)
    {
        NDebug.Log("@#$PlatformImpl.GetHistoryMsg(conversationId, msgCount);");
        PlatformImpl.GetHistoryMsg(conversationId, msgCount);
    }
    #endregion

    #region 支付相关

    /// <summary>
    /// 获取商品的市场价
    /// </summary>
    /// <param name="productId">商品Id</param>
    public string GetProductLocalePrice(string productId)
    {
        return PlatformImpl.GetProductLocalePrice(productId);
    }

    public void RatedGame(string type, int index)
    {
        // -1 means never set; SaveRatedStatus sets this to 1, which stops all further prompts.
        int ratedStatus = PlayerPrefs.GetInt("ratedGameStatus", -1);
        // Each prompt type is tracked separately, so every type prompts at most once.
        int typeStatus = PlayerPrefs.GetInt(type + "GameStatus", -1);
        // openset is indexed by index, which must be within the configured array or this throws.
        int[] openset = NGlobal.SysConfig.GetIntArrayValue("ratedGameOpenStatus");
        if (openset[index] > 0 &&  ratedStatus < 0 && typeStatus < 0)
        {
            NDebug.Log("RatedGame:提示评价"); 
            // Marked before the prompt is shown, so closing or ignoring the dialog still counts as
            // prompted.
            PlayerPrefs.SetInt(type + "GameStatus", 1);

            // Kept for SaveRatedStatus, which reports the type that led the player to rate.
            PlayerPrefs.SetString("af_ratedgame_type", type);

            //弹出评价
            string content = NManagerLanguage.TextByKeyAndValue("rated_game_content");
            string leftDes = NManagerLanguage.TextByKeyAndValue("rated_game_leftdes");
            string rightDes = NManagerLanguage.TextByKeyAndValue("rated_game_rightdes");
            PlatformImpl.RatedGame(content, leftDes, rightDes);
        }
    }

    public void SaveRatedStatus()
    {
        NDebug.Log("SaveRatedStatus:设置状态并前往评价");
        // A global flag checked by RatedGame; once set no type prompts again.
        PlayerPrefs.SetInt("ratedGameStatus", 1);

        //埋点
        Dictionary<string, string> eventValue = new Dictionary<string, string>();
        eventValue.Add("af_type", PlayerPrefs.GetString("af_ratedgame_type", string.Empty));
        NManagerAnalytics.Instance.EventAppsFlyer("af_ratedgame", eventValue);

        //跳转评价界面
        Application.OpenURL(NGameConfig.UpdateUrl);
    }

    /// <summary>
    /// 加载AssetBundle
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public byte[] LoadAssetBundle(string path)
    {
        return PlatformImpl.LoadAssetBundle(path);
    }

    /// <summary>
    /// 查询已经购买的商品
    /// </summary>
    public void QueryPurchased()
    {
        PlatformImpl.QueryPurchased();
    }

    /// <summary>
    /// 消耗商品
    /// </summary>
    public void ConsumePurchased(string productId)
    {
        PlatformImpl.ConsumePurchased(productId);
    }

    /// <summary>
    /// 购买商品
    /// </summary>
    /// <param name="productId">商品Id</param>
    /// <param name="ext">商品额外信息</param>
    public void PurchaseProduct(string productId, string ext)
    {
        PlatformImpl.PurchaseProduct(productId, ext);
    }

    /// <summary>
    /// 支付各种返回结果回调处理操作
    /// </summary>
    /// <param name="productData"></param>
    void PurchaseHandle(string productData)
    {
        // Same capture-group split as OpenWWWImpl: tokens 1 to 4 hold productId, data, code and
        // ext.
        Regex regex = new Regex("productId=(.*)&data=(.*)&code=(.*)&ext=(.*)");
        string[] tokens = regex.Split(productData);
        string productId = tokens[1];
        string data = tokens[2];
        int code = Convert.ToInt32(tokens[3]);
        string ext = tokens[4];

        NDebug.LogWarning("prudctId : {0}, data : {1}, code : {2}, ext : {3}", productId, data, code, ext);
        // Only code 1 is sent for receipt verification; every other code goes straight to PayOver.
        if (code == 1)
        {
            //服务器返回成功，发送到服务器验证订单
            NRequest.ProductReceipt(productId, data, ext, (canConsume) =>
            {
                //消耗商品
                if (canConsume)
                {
                    // Consumed only after the server accepts the receipt, so an unverified
                    // purchase stays unconsumed and shows up in QueryPurchased.
                    ConsumePurchased(productId);
                }

                //回调leanCloud
                NManagerChannel.Instance.PayOver((EProductResult)code);
            });
        }
        else
        {
            //回调leanCloud
            NManagerChannel.Instance.PayOver((EProductResult)code);
        }
    }

    public string GetLocalUserInfo()
    {
        return PlatformImpl.GetLocalUserInfo();
    }

    public void SetLocalUserInfo(string data)
    {
        PlatformImpl.SetLocalUserInfo(data);
    }
    #endregion
}
