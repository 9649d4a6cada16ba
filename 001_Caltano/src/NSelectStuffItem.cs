/*
 * Displays one reward in a slot that holds an item view and a currency view, showing whichever
 * fits the award type.
 */
using System;
using com.norbelio.common.proto.client;
using LuaInterface;
using UnityEngine;

public class NSelectStuffItem : MonoBehaviour
{
    public NUIWidgetStuff m_stuffItem;
    public NUICurrencyItem m_currencyItem;

    void ItemRefresh()
    {
        m_currencyItem.gameObject.SetActive(false);
        m_stuffItem.gameObject.SetActive(false);
    }

    public void SetRewardsItem(CommonAwardType awardType, int itemId, int count)
    {
        // Both views start hidden, so an actor award or an unknown type leaves the slot empty.
        ItemRefresh();

        switch (awardType)
        {
            case CommonAwardType.CommonAwardType_ITEM:
                m_stuffItem.gameObject.SetActive(true);
                m_stuffItem.SetItemId(itemId, count);
                break;
            case CommonAwardType.CommonAwardType_ACTOR:
                break;
            // Coin and money share the currency view, which gets the award type to pick its icon.
            case CommonAwardType.CommonAwardType_COIN:
            case CommonAwardType.CommonAwardType_MONEY:
                m_currencyItem.gameObject.SetActive(true);
                m_currencyItem.SetCurrencyIcon(awardType, count);
                break;
            default:
                NDebug.LogError("CommonObject Type no exit!");
                break;
        }
    }
}
