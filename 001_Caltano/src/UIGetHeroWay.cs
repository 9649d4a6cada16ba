/*
 * Shows how to obtain a hero. OpenPanel reads an actor id, looks up its stone item id, and pushes
 * the name, item id and actor id. RefreshPanel repeats the same push and clears ComposeItemId.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class UIGetHeroWay : NViewBase
{
    public GameObject lookHeroBtn;
    public GameObject tip;
    private int actorId;

    public override void OpenPanel(NIntent panelData)
    {
        base.OpenPanel(panelData);

        actorId = System.Convert.ToInt32(panelData.Value("ActorId"));
        UpdataHeroWay();
    }

    private void UpdataHeroWay()
    {
        int itemId = NGlobal.SysItemInfoList.GetActorStoneItemID(actorId);
        // Actor id 999 skips the hero lookup. For that id the look-hero button is hidden, the tip
        // is shown, and the name comes from the stone item instead of a hero record.
        if (actorId != 999)
        {
            lookHeroBtn.SetActive(true);
            tip.SetActive(false);
            NHeroInfo heroInfo = NGlobal.HeroInfoList[actorId];
            Push("_name", heroInfo.Name);
            Push("_itemId", itemId);
            Push("_actorId", actorId);
        }
        else
        {
            lookHeroBtn.SetActive(false);
            tip.SetActive(true);
            NSysItemInfo itemInfo = NGlobal.SysItemInfoList[itemId];
            string itemName = itemInfo.Name;
            Push("_name", itemName);
            Push("_itemId", itemId);
            Push("_actorId", actorId);
        }
        Push("_openViewAnimation", 0.1f);
    }

    public void OpenUnGainHeroInfoPanel()
    {
        // Passes the actor id to the Lua function OpenUnGainHeroInfoPanel, so that panel is opened
        // from script.
        LuaScriptMgr.Instance.CallLuaFunction("OpenUnGainHeroInfoPanel", actorId);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        UpdataHeroWay();
        NGlobal.MGame.ComposeItemId = 0;
    }
}
