using System.Collections;
using UnityEngine;
using com.norbelio.common.proto.client;

/// <summary>
/// The become (hero-trial) levels: one item per become of today (NDataBecomePackage), its first level's
/// name and the tries left of the day. An item with tries left selects its become and level and asks for the become team;
/// the hero selection starts the level (NRequest.BecomeStart). The lobby comes back here after the level.
/// </summary>
public class UIBecomeLevel : NViewBase
{
    public GameObject[] m_items;
    public UILabel[] m_labels;

    private ArrayList m_becomeIds = new ArrayList();

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);
        m_becomeIds = NGlobal.MGame.BecomePackage.GetAllBecomeIds();
        for (int i = 0; i < m_items.Length; i++)
        {
            m_items[i].SetActive(i < m_becomeIds.Count);
            if (i >= m_becomeIds.Count)
            {
                continue;
            }
            int becomeId = (int)m_becomeIds[i];
            Become become = NGlobal.MGame.BecomePackage.GetBecomeData(becomeId);
            m_labels[i].text = string.Format("{0} {1}/{2}", NGlobal.MapInfoList[become.SysLevelIdList[0]].Name,
                NGlobal.MGame.BecomePackage.GetBecomeLeftCountById(becomeId), become.DaliyCount);
            int index = i;
            UIEventListener.Get(m_items[i]).onClick = go => SelectBecome(index);
        }
    }

    public void SelectBecome(int index)
    {
        Become become = NGlobal.MGame.BecomePackage.GetBecomeData((int)m_becomeIds[index]);
        // The level type first: any other type clears the selected become.
        NGlobal.MGame.SelectLevelType = LevelType.BECOME;
        NGlobal.MGame.SelectBecomeID = become.BecomeId;
        // No tries left today: the become's difficulties, whose cells give the game's tip and whose buy button
        // buys the tries again (UIDifficultySelect.ResetNumber).
        if (NGlobal.MGame.BecomePackage.GetBecomeLeftCountById(become.BecomeId) <= 0)
        {
            NContainerLobby.Instance.OverLayerView("UIDifficultySelect", new NIntent());
            return;
        }
        NGlobal.MGame.SelectLevelID = become.SysLevelIdList[0];
        NRequest.RequestPlayerTeam(PlayerTeamIndex.PTIndex_ChangeFive, false);
    }
}
