/*
 * Wraps the Helpshift SDK behind a lazily built singleton: the first Instance access gets the SDK
 * object and calls install, and later accesses reuse it. ShowConversation opens the support chat
 * with the player's id, nickname, level and zone attached as metadata.
 */
using com.norbelio.common.proto.client;
using Helpshift;
using System.Collections.Generic;

public class NManagerHelpshift
{
    private HelpshiftSdk _support;
    
    private static NManagerHelpshift _instance = null;
    public static NManagerHelpshift Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new NManagerHelpshift();
                _instance.Init();
            }
                
            return _instance;
        }
    }

    /// <summary>
    /// 初始化客服类
    /// </summary>
    public void Init()
    {
        // The Show methods use _support without a null check, so this must run first; Instance
        // runs it.
        _support = HelpshiftSdk.getInstance();
        _support.install();
    }

    /// <summary>
    /// 显示FAQ
    /// </summary>
    public void ShowFAQs()
    {
        _support.showFAQs();
    }

    /// <summary>
    /// 显示聊天界面
    /// </summary>
    public void ShowConversation()
    {
        //具体信息
        PlayerInfo playerInfo = NGlobal.MGame.playerInfo;

        // Values are boxed as object, so numbers and strings are mixed in one dictionary.
        Dictionary<string, object> tags = new Dictionary<string, object>();
        tags.Add("roleId", playerInfo.UserId);
        tags.Add("nickName", playerInfo.NickName);
        tags.Add("roleLevel", playerInfo.Level);
        tags.Add("serverId", NGlobal.MGame.ZoneID);
        _support.showConversationWithMeta(tags);
    }
}
