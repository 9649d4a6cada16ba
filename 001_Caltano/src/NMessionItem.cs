/*
 * Shows a mission entry in one of two states: an award panel when progress has reached its target,
 * or a go-to panel otherwise. IsCanAward must be called before Start runs, because Start reads the
 * stored flag once to choose the panel.
 */
using UnityEngine;

public class NMessionItem : NUIWidgetItem 
{
    //当前数量大于或等于指定数量时显示领奖按键,是将一个对象显示和隐藏,来达到切换界面的效果
    //根据这个判断条件，显示其中一个界面
    public GameObject m_GetAwardPanel;
    public GameObject m_NoAwardGotoPanel;

    public UILabel m_QuantityCompletion;

    //判断是否可以领奖
    private bool m_IsAward;


    protected override void Start()
    {
        if (m_IsAward)
        {
            m_GetAwardPanel.SetActive(true);
            m_NoAwardGotoPanel.SetActive(false);
        }
        else
        {
            m_GetAwardPanel.SetActive(false);
            m_NoAwardGotoPanel.SetActive(true);
        }
    }

    //是否是领奖界面
    public bool IsCanAward(int curValue, int maxValue)
    {
        // Equal values count as complete, so 5 of 5 gives true.
        if (curValue < maxValue)
        {
            m_IsAward = false;
        }
        else
        {
            m_IsAward = true;
        }
        return m_IsAward;
    }

    /// <summary>
    /// 传输领取奖励条件
    /// </summary>
    /// <param name="m_name"></param>
    public void GetMessionName(string m_name)
    {
    }

    /// <summary>
    /// 传输获得奖励条件描述
    /// </summary>
    /// <param name="m_Description"></param>
    public void GetMessionDescription(string m_Description)
    {
    }

    /// <summary>
    /// 传输获得奖励条件完成度
    /// </summary>
    /// <param name="curValue"></param>
    /// <param name="maxValue"></param>
    public void GetQuantityCompletion(int curValue, int maxValue)
    {
        // Shows progress as current over target, for example 3 / 10.
        m_QuantityCompletion.text = string.Format("{0} / {1}",curValue,maxValue);
    }

    public void OnClickGetAward()
    {
    }

    public void OnClickNoAward()
    {
        // Opens a tips view by its id.
        NViewContainerBase.Instance.OpenTips(2024);
    }
}
