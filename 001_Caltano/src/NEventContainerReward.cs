/*
 * Takes an activity id from tree data and passes it to Event; it holds reward slots, an exp reward
 * and a UIGrid.
 */
using System;

/// <summary>
/// 创建需要显示的活动
/// </summary>
public class NEventContainerReward : NTreeLeaf
{
    public NEventReward[] m_rewardList;
    public NEventReward m_rewardExp;
    public UIGrid m_grid;

    protected override void TreeData(String eventKey, object data)
    {
        int sysActivityId = Convert.ToInt32(data);
        Event(sysActivityId);
    }
    
    /// <summary>
    /// 创建活动显示
    /// </summary>
    /// <param name="sysActivityId"></param>
	public void Event(int sysActivityId)
    {
        
    }

    /// <summary>
    /// Only localPosition is copied, so the two line up on screen only when they share a parent.
    /// </summary>
    private void SetPosition(NEventReward sourcePosition, NEventReward destionPosition)
    {
        destionPosition.gameObject.transform.localPosition = sourcePosition.gameObject.transform.localPosition;
    }
}
