/*
 * Builds the reward area for one activity. The exp row appears only when the activity has an exp
 * award and the player is not at full level. The other rewards fill the fixed slots in order, with
 * the replacement reward added at full level, and the table is repositioned after visibility
 * changes.
 */
using UnityEngine;
using System.Collections;

public class NEventTaskRewardContainer : MonoBehaviour
{
    public NLuaWidgetBase[] m_rewards;
    public UILabel[] m_labelNumbers;
    public GameObject m_expRewardObject;
    public UILabel m_labelRewardExp;
    public UITable m_table;

    public void Event(int activityId)
    {
        NSysActivityList sysActivityList = NGlobal.SysActivityList[activityId];

        bool isFullness = NGlobal.MGame.GamePackage.PlayerInfoFullLevel;
        // 活动经验奖励
        if (sysActivityList.HasAwardExp() && !isFullness)
        {
            m_expRewardObject.gameObject.SetActive(true);
            NRewardItemData expRewardData = sysActivityList.GetExpReward();
            m_labelRewardExp.text = string.Format("x{0}", expRewardData.AwardCount);
        }
        else
        {
            m_expRewardObject.gameObject.SetActive(false);
        }

        // The list holds the non-exp rewards; at full level the replacement reward is added to
        // this same list.
        System.Collections.ArrayList rewards = sysActivityList.GetRewardExpectExp();
        if (isFullness && sysActivityList.ReplaceExpReward != null)
        {
            rewards.Add(sysActivityList.ReplaceExpReward);
        }

        // Slots beyond the reward count are hidden, and rewards beyond the slot count are not
        // shown; m_labelNumbers needs an entry for each slot that gets a reward.
        for (int i = 0; i < m_rewards.Length; i++)
        {
            if (i < rewards.Count)
            {
                m_rewards[i].gameObject.SetActive(true);
                var expt = rewards[i] as NRewardItemData;
                // A clone with AwardCount 0 goes to the icon widget so it shows no count, while
                // the original keeps the real count for the label.
                var reward = NRewardItemData.CloneRewardData(expt);
                reward.AwardCount = 0;
                m_rewards[i].Event(reward);
                m_labelNumbers[i].text = string.Format("x{0}", expt.AwardCount);
            }
            else
            { m_rewards[i].gameObject.SetActive(false); }
        }

        m_table.Reposition();
    }
}
