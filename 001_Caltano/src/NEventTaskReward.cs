using com.norbelio.common.proto.client;
using UnityEngine;

/// <summary>
/// Shows one task reward slot. An awardType of 0 means no reward: the widget goes transparent but
/// keeps its place in the layout. Otherwise the icon is set up with count 0 and the real count goes
/// to a separate "x{n}" label.
/// </summary>
public class NEventTaskReward : MonoBehaviour
{
    public NCommonObject m_commonObject;
    public UILabel m_labelCount;
    public UIWidget m_widget;

    public void Event(int awardType, int awardId, int awardCount)
    {
        if (awardType == 0)
        {
            m_widget.alpha = 0;
        }
        else
        {
            m_widget.alpha = 1;
            // Count 0 is passed so the common object shows no count of its own; m_labelCount shows
            // it instead.
            m_commonObject.CommonObject((CommonAwardType)awardType, awardId, 0);
            m_labelCount.text = string.Format("x{0}", awardCount);
        }
    }
}
