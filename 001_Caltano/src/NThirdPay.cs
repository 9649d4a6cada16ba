/*
 * Drives a third-party purchase button. It hides itself for players who do not qualify, and on Buy
 * it hands localized texts to the third-party login manager before starting the product purchase.
 */
using com.norbelio.common.proto.client;
using LuaInterface;
using NORBELIO;
using System.Collections.Generic;
using UnityEngine;

public class NThirdPay :MonoBehaviour
{
    public NTreeRoot m_treeRoot;

    void Awake()
    {
        PlayerInfo data = NGlobal.MGame.playerInfo;
        
        // The button stays only on the Overseas client type and only when the player level is at
        // least the configured limit; with a limit of 20, a level 19 player has it hidden.
        if (NGameConfig.ClientType != EClientType.Overseas || data.Level < NGlobal.SysConfig.GetIntConfigValue("third_pay_botton_level_limit"))
        {
            this.gameObject.SetActive(false);
        }
    }
    public void Buy( )
    {
        List<string> stringList = new List<string>();
        stringList.Add("third_pay_desc1");
        stringList.Add("third_pay_desc2");
        stringList.Add("third_pay_desc3");
        stringList.Add("third_pay_desc4");
        stringList.Add("third_pay_desc5");
        stringList.Add("third_pay_desc6");
        stringList.Add("third_pay_desc7");
        stringList.Add("third_pay_desc8");
        stringList.Add("third_pay_desc9");
        stringList.Add("third_pay_desc10");
        stringList.Add("third_pay_desc11");
        stringList.Add("third_pay_desc12");

        // Maps each key to its localized text; the twelve keys are distinct, so Add never meets a
        // duplicate.
        Dictionary<string, string> dicTextDescription = new Dictionary<string, string>();
        foreach (var key in stringList)
        {
            dicTextDescription.Add(key, NManagerLanguage.TextByKeyAndValue(key));
        }

        NManagerThirdLogin.Instance.Init(NORBELIO.MiniJSON.jsonEncode(dicTextDescription));

        NDebug.Log("---thirdbuy:第三方支付");
        // When the purchase finishes, the callback pushes two refresh events through m_treeRoot,
        // which must be assigned.
        NGlobal.MGame.ProductPackage.Buy(() => {
            m_treeRoot.Push("_refreshVipPanel", null);
            m_treeRoot.Push("_refreshActvity", null);
        });
    }
}
