/*
 * Decides which of two side buttons to show for a stuff entry. The stuff id arrives as tree data;
 * if the player holds no such stuff, both buttons are hidden. Otherwise the item's consume type is
 * checked against a fixed set of usable types: usable items show only the use button, all others
 * show only the detail button, greyed out.
 */
using System;
using UnityEngine;

using com.norbelio.common.proto.client;
using com.norbelio.common;

/// <summary>
/// 控制左侧按钮开关状态
/// </summary>
public class NEventConsumeButton : NTreeLeaf
{
    public GameObject m_buttonDetail;
    public GameObject m_buttonUse;

    protected override void TreeData(string eventKey, object data)
    {
        int dataId = Convert.ToInt32(data);
        StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(dataId);

        // The early return skips the item-table lookup, which needs stuffInfo.ItemId.
        if (stuffInfo == null)
        {
            // 不存在
            m_buttonDetail.SetActive(false);
            m_buttonUse.SetActive(false);
            return;
        }
        
        NSysItemInfo itemInfo = NGlobal.SysItemInfoList[stuffInfo.ItemId];

        // 是否显示使用按钮
        bool isShowUse = false;

        //如果是经验瓶 体力瓶 技能点瓶 可以使用 显示使用按钮
        if (itemInfo.ConsumeType == EConsumeType.ECT_Exp ||
            itemInfo.ConsumeType == EConsumeType.ECT_Power ||
            itemInfo.ConsumeType == EConsumeType.ECT_SKILL_POINT_ITEM ||
            itemInfo.ConsumeType == EConsumeType.ECT_COMPETITION_CHALLENGE_ITEM ||
            itemInfo.ConsumeType == EConsumeType.ECT_NORMAL_SHOP_REFRESH ||
            itemInfo.ConsumeType == EConsumeType.ECT_DEMON_SHOP_REFRESH ||
            itemInfo.ConsumeType == EConsumeType.ECT_GODROAD_SHOP_REFRESH ||
            itemInfo.ConsumeType == EConsumeType.ECT_COMPETITION_SHOP_REFRESH || 
            itemInfo.ConsumeType == EConsumeType.ECT_BECOME_SHOP_REFRESH || 
            itemInfo.ConsumeType == EConsumeType.ECT_VIP_EXP_ITEM ||
            itemInfo.ConsumeType == EConsumeType.ECT_APVP_COUNT_REFRESH ||
            itemInfo.ConsumeType == EConsumeType.ECT_APVP_SHOP_REFRESH ||
            itemInfo.ConsumeType == EConsumeType.ECT_MONTH_CARD ||
            itemInfo.ConsumeType == EConsumeType.ECT_LIFE_CARD ||
            itemInfo.ConsumeType == EConsumeType.ECT_Optional_Chest ||
            itemInfo.ConsumeType == EConsumeType.ECT_Random_Chest ||
            itemInfo.ConsumeType == EConsumeType.ECT_AllItems_Chest ||
			itemInfo.ConsumeType == EConsumeType.ECT_MONTH_HEART ||
			itemInfo.ConsumeType == EConsumeType.ECT_MONTH_HOLYWEAPON)
        {
            isShowUse = true;
        }

        m_buttonUse.SetActive(isShowUse);

        // Exactly one of the two buttons ends up active; this leaf only ever disables the detail
        // button, so anything needing it clickable must enable it elsewhere.
        if (isShowUse)
        {
            m_buttonDetail.SetActive(false);
        }
        else
        {
            m_buttonDetail.SetActive(true);

            m_buttonDetail.GetComponent<UIButton>().isEnabled = false;
        }
    }
}
