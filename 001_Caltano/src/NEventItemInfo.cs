/*
 * Fills an item tooltip. It looks up the item by the intent's "tipObjectId" and pushes the item's
 * icon, quality, name, description, sell price and owned count into the intent. It then hands the
 * intent to the hero-info base and writes the gold and count labels.
 */
using UnityEngine;
using System;

public class NEventItemInfo : NEventHeroInfo
{
    public UILabel m_gold; //金币
    public NEventLabel3 m_count; //数量
    public GameObject m_other;

    public override void Data(NIntent data)
    {
        int tipObjectId = data.Value<int>("tipObjectId");
        //是否显示拥有按钮
        if (m_other != null)
        {
            // The extra panel is hidden only for item id 880050 and shown for every other id.
            // Nothing happens when no panel is assigned.
            if (tipObjectId.Equals(880050))
            {
                m_other.SetActive(false);
            }
            else
            {
                m_other.SetActive(true);
            }
        }

        NSysItemInfo itemInfo = NGlobal.SysItemInfoList[tipObjectId];
        data.Push("tipIcon", NManagerGame.LoadStuffIcon(itemInfo.ResourceName));
        data.Push("tipQuality", itemInfo.Quality);
        data.Push("tipName", itemInfo.Name);
        data.Push("tipDesc", itemInfo.Description);
        data.Push("tipGold", itemInfo.SoldGold);
        data.Push("tipNumber", NGlobal.MGame.StuffInfoPackage.ItemCount(tipObjectId));

        // The tip keys are pushed first so they are already in the intent when base.Data runs.
        base.Data(data);

        m_gold.text = data.Value<int>("tipGold").ToString();
        m_count.Event(NGlobal.MGame.StuffInfoPackage.ItemCount(tipObjectId));
    }
}
