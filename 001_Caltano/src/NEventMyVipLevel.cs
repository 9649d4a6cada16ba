/*
 * Shows the player's VIP level and progress toward the next level, from the global VIP data,
 * whenever the tree sends data.
 */
using UnityEngine;

/// <summary>
/// 事件-显示玩家自己的VIP等级
/// </summary>
public class NEventMyVipLevel : NTreeLeaf
{
    public UILabel m_LevelLabel;  //当前VIP等级
    public UILabel m_canLevelUPLabel;  //可以提升的VIP等级
    public UISlider m_myDiamondSlider; //当前VIP等级所充值的钻石数量滚动条
    public UILabel m_sliderLabel;  //滚动条上的文字
    public UILabel m_mustDiamondCount; //升级到下一VIP所需要消耗的钻石数

    //临时变量==========
    private int m_vipLevel;
    private int curDiamondCount;   
    private int nextDiamondCount;

    #region implemented abstract members of NTreeLeaf

    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);

        this.m_vipLevel = NGlobal.MGame.Vip.VipLevel;

        this.curDiamondCount = NGlobal.MGame.Vip.VipRmb;
        NSysVip CuTmpVip = NGlobal.VipList.Vip(m_vipLevel + 1);

        // No entry for the next level means the top level: the slider is full, nothing more is
        // needed, and the next level shown is the current one.
        if(CuTmpVip == null)       //当VIP达到最高等级时
        {
            m_sliderLabel.text = NManagerLanguage.TextByKeyAndValue(528);
            m_myDiamondSlider.value = 1;
            m_mustDiamondCount.text = "0";
            m_canLevelUPLabel.text = this.m_vipLevel.ToString();
        }
        else
        {
            this.nextDiamondCount = CuTmpVip.RMB;
            m_sliderLabel.text = curDiamondCount + "/" + nextDiamondCount;
            // The cast keeps the division fractional, e.g. 300 of 1000 gives 0.3 on the slider and
            // 700 still needed.
            m_myDiamondSlider.value = (float)curDiamondCount / nextDiamondCount;
            m_mustDiamondCount.text = (nextDiamondCount - curDiamondCount).ToString();
            m_canLevelUPLabel.text = (this.m_vipLevel + 1).ToString();
        }
        
        m_LevelLabel.text = this.m_vipLevel.ToString();
    }

    #endregion
}
