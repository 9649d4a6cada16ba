/*
 * Panel for a cumulative sign-in reward. Each tree event fetches the current award, shows the
 * total sign-ins against its threshold, styles the claim button and fills the reward slots. A
 * click below the threshold shows a tip. At or above it, the click sends the claim, drops the
 * claimed id from the pending list and opens the reward dialog. After that dialog closes, player
 * state is replaced and the panel refreshes itself.
 */
using UnityEngine;

using com.norbelio.common.proto.client;

public class NEventAccumulativeSignIn : NTreeLeaf
{
    public NLuaWidgetBase[] m_rewarditems;
    public UIButton m_btnOk;
    public GameObject m_btnEffect;
    public NTreeRoot m_treeRoot;
    public UILabel m_labelTotalCount;

    private NSysRankingAward m_awardData;
    
    /// <summary>
    /// m_awardData is set only here, and OnClick reads it, so a click needs earlier tree data.
    /// </summary>
    protected override void TreeData(string eventKey, object data)
    {
        m_awardData = NContainerLobby.Instance.CheckAwardData();
        m_labelTotalCount.text = NManagerLanguage.TextByKeyAndValue(
            422, NGlobal.MGame.SignInPackage.SignInAll, m_awardData.rank_up);
        //按钮状态
        if (NGlobal.MGame.SignInPackage.SignInAll < m_awardData.rank_up)
        {
            m_btnEffect.SetActive(false);
            m_btnOk.normalSprite = "c1bt18";
        }
        else
        {
            m_btnEffect.SetActive(true);
            m_btnOk.normalSprite = "c1bt08";
        }
        //奖励物品初始化
        int count = m_awardData.AwardList.Count;
        // Slots beyond the award count are hidden; 3 awards in 5 slots fill slots 0 to 2 and hide
        // slots 3 and 4.
        for (int i = 0; i < m_rewarditems.Length; i++)
        {
            if (i < count)
            {
                m_rewarditems[i].gameObject.SetActive(true);
                m_rewarditems[i].Event(m_awardData.AwardList[i]);
            }
            else
            {
                m_rewarditems[i].gameObject.SetActive(false);
            }
        }
    }

    public void OnClick()
    {
        if (NGlobal.MGame.SignInPackage.SignInAll < m_awardData.rank_up)
        {
            NContainerLobby.Instance.OpenCNFormatTips("signin_accumulative", m_awardData.rank_up);
        }
        else if (NGlobal.MGame.SignInPackage.SignInAll >= m_awardData.rank_up)
        {
            NRequest.RequestRewardRankingAward(m_awardData.ID,
            3,
            new Callback<RewardRankingAwardResponse>
                (response =>
                {
                    // Removes every match; i-- rechecks the same index after RemoveAt shifts the
                    // list.
                    for (int i = 0; i < NGlobal.MGame.SignInPackage.SignInRewardIDs.Count; i++)
                    {
                        if (NGlobal.MGame.SignInPackage.SignInRewardIDs[i] == m_awardData.ID)
                        {
                            NGlobal.MGame.SignInPackage.SignInRewardIDs.RemoveAt(i);
                            i--;
                        }
                    }
                    NContainerLobby.Instance.OpenRewardInfo(
                       m_awardData.AwardList,
                        ERewardTip.GetRewards,
                        new Callback(() =>
                        {
                            // Runs in the dialog's callback; after updating player and stuff data,
                            // it broadcasts and reruns TreeData to redraw.
                            NGlobal.MGame.playerInfo = response.Res.PlayerInfo;
                            for (int i = 0; i < response.Res.OwnedStuffInfoCount; i++)
                            {
                                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.Res.OwnedStuffInfoList[i]);
                            }
                            NForestRoot.Broadcast("_dailyCheckPoint");
                            TreeData(string.Empty, null);
                        }));
                }));
        }
    }

}
