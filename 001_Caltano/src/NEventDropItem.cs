/*
 * Drives one drop slot. SetDropId shows the item widget, turns the collider on so clicks reach
 * OnClick, remembers the id and updates a corner badge, while SetNoDrop hides the widget, the
 * badge and the collider. The badge shows only for star, normal, hard and super level types, and
 * its text comes from the activity multiplier of the selected power type. A click opens a shared
 * description tip for the remembered item.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventDropItem : NTreeLeaf
{
    public NUIWidgetStuff m_stuff;
    public UILabel doubleLabel;
    /// <summary>
    /// Read only by OpenTip; either SetDropId overload sets it.
    /// </summary>
    private int m_itemId;
    public Vector3 m_offset = Vector3.zero;
    public void SetDropId(int itemId,int cout)
    {
        m_stuff.gameObject.SetActive(true);
        gameObject.collider.enabled = true;
        m_itemId = itemId;
        m_stuff.SetItemId(itemId,cout);
        SetPower();
    }

    public void SetDropId(int itemId)
    {
        m_stuff.gameObject.SetActive(true);
        gameObject.collider.enabled = true;
        m_itemId = itemId;
        m_stuff.SetItemId(itemId, false);
        SetPower();
    }

    /// <summary>
    /// Does nothing when no badge label is assigned. The star branch and the normal/hard/super
    /// branch make the same call, and any other level type hides the badge.
    /// </summary>
    void SetPower()
    {
        //关于是否是双倍模块的显示
        if (doubleLabel != null)
        {
            if(NGlobal.MGame.SelectLevelType == LevelType.LevelTypeStar)  //经验卡副本
            {
                int doubleValue = NGlobal.MGame.ActivityPackage.GetDoubleValueByLevelType((int)NGlobal.MGame.SelectPowerType);
                SetSpriteByPowerValue(doubleValue);
            }
            else if (NGlobal.MGame.SelectLevelType == LevelType.LevelTypeNormal
                    || NGlobal.MGame.SelectLevelType == LevelType.LevelTypeHard
                    || NGlobal.MGame.SelectLevelType == LevelType.LevelTypeSuper)
            {
                int doubleValue = NGlobal.MGame.ActivityPackage.GetDoubleValueByLevelType((int)NGlobal.MGame.SelectPowerType);
                SetSpriteByPowerValue(doubleValue);
            }
            else
            {
                doubleLabel.parent.gameObject.SetActive(false);
            }
        }
    }

    
    /// <summary>
    /// Maps the multiplier to a badge: below 2 hides it, 2 uses corner_double, 3 uses corner_three
    /// and anything above 3 uses corner_more. For example, 4 shows the corner_more text.
    /// </summary>
    void SetSpriteByPowerValue(int v)
    {
        if (v < 2) //不显示
        {
            doubleLabel.parent.gameObject.SetActive(false);
        }
        else
        {
            // Unity's GetComponentsInChildren also returns the label on the same object, so the
            // main label and every child copy end up with the same string.
            UILabel[] array = doubleLabel.GetComponentsInChildren<UILabel>();
            if (v == 2)
            {
                doubleLabel.text = NManagerLanguage.TextByKeyAndValue("corner_double");
                for (int i = 0; i < array.Length; i++)
                {
                    array[i].text = NManagerLanguage.TextByKeyAndValue("corner_double");
                }
            }
            else if (v == 3)
            {
                doubleLabel.text = NManagerLanguage.TextByKeyAndValue("corner_three");
                for (int i = 0; i < array.Length; i++)
                {
                    array[i].text = NManagerLanguage.TextByKeyAndValue("corner_three");
                }
            }
            else if (v > 3)
            {
                doubleLabel.text = NManagerLanguage.TextByKeyAndValue("corner_more");
                for (int i = 0; i < array.Length; i++)
                {
                    array[i].text = NManagerLanguage.TextByKeyAndValue("corner_more");
                }
            }
            doubleLabel.parent.gameObject.SetActive(true);
        }

    }
    

    public void SetNoDrop()
    {
        if (doubleLabel != null)
        {
            doubleLabel.parent.gameObject.SetActive(false);
        }
        m_stuff.gameObject.SetActive(false);
        // Turning the collider off keeps an empty slot from receiving clicks and opening a tip.
        gameObject.collider.enabled = false;
    }

    void OpenTip()
    {
        // Only the item's ID from the info table goes into the tip, along with fixed type and
        // orientation values and the x of m_offset.
        NSysItemInfo info = NGlobal.SysItemInfoList[m_itemId];

        NIntent intent = new NIntent();
        intent.Push("type", 3);
        intent.Push("iconGO", gameObject);
        intent.Push("oriention", 1);
        intent.Push("id", info.ID);
        intent.Push("orientionOffsetX", m_offset.x);
        NContainerLobby.Instance.OpenCommonDescTips(intent);
    }

    public void OnClick()
    {
        OpenTip();
    }
}
