/*
 * Shows one equipment slot of a card and lets the player equip it, view its compose rule or see
 * where to get it. OpenPanel resets state, resolves the item for the card's quality and slot
 * index, seeds the item id list, and pushes the name, the main piece and the equip-limit data.
 * ShowButtonType then picks which button is visible from the EquipType and from whether a side
 * panel has been opened. OnComposeRule and OnGetToWay open the side panel once, guarded by
 * isClickBtm, and record which part was opened; Reset and OnOK return to the first state.
 * Equipping requires the card level to reach the item's RankLimit.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class UIEquipment : NViewBase
{
    public UIButton m_ButtomRule;
    public UIButton m_ButtomCompose;
    public UIButton m_ButtomOK;
    public UIButton m_ButtonGetToWay;
    public GameObject m_ComposePanel;
    public GameObject part3Obj;
    public NUIWidgetStuff m_mainStuff;

    /// <summary>
    /// Becomes true once the compose-rule or get-way panel opens. While true, neither panel can be
    /// opened again until Reset, and ShowButtonType uses its panel-open layout.
    /// </summary>
    private bool isClickBtm = false;
    private EquipType _type;
    private int m_actorId;
    /// <summary>
    /// Slot index, used both to look up the item and in the equip request.
    /// </summary>
    private int _index;
    private NSysItemInfo _itemInfo;
    private int _cardLevel;
    private int _rankLimit;
    private int mainItemCount;

    /// <summary>
    /// Item ids visited. OpenPanel seeds it with the slot item, and the get-way code reads its last
    /// entry.
    /// </summary>
    private List<int> saveItemId = new List<int>();
    /// <summary>
    /// Parts opened so far, 2 for the compose rule and 3 for get-way. It is pushed as
    /// "_switchPart".
    /// </summary>
    private List<int> savePartType = new List<int>();

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);
        // Reset runs first, so the lists and flags from an earlier opening are cleared before the
        // new item is added.
        Reset();

        _type = (EquipType)Convert.ToInt32(data.Value("EquipmentTypeData"));
        m_actorId = Convert.ToInt32(data.Value("_cardId"));
        _index = Convert.ToInt32(data.Value("EquipmentIndexData"));
        NDebug.LogWarning("_index : {0}", _index);
        OwnedCardInfo heroInfo = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(m_actorId);
        // The item depends on both the card's current quality and the slot index.
        int itemId = NGlobal.ActorItemConfigList.ActorEquipConfig(m_actorId, heroInfo.Quality, _index).ItemID;
        _itemInfo = NGlobal.SysItemInfoList[itemId];

        _rankLimit = _itemInfo.RankLimit;
        _cardLevel = heroInfo.Level;

        saveItemId.Add(_itemInfo.ID);
        Push("_saveItemIdList", saveItemId);
        // The same list is pushed under two keys.
        Push("_itemIdList", saveItemId);

        UpdataEquipment();
    }

    private void UpdataEquipment()
    {
        // No stuff record means none of the main item is held, so mainItemCount is 0, which later
        // keeps the compose button disabled.
        StuffInfo itemInfo = NGlobal.MGame.GetStuffInfo(_itemInfo.ID);
        if (itemInfo != null)
        {
            mainItemCount = itemInfo.Count;
        }
        else
        {
            mainItemCount = 0;
        }
        Push("_infoData", _itemInfo.ID);
        Push("_itemName", _itemInfo.Name);

        //添加主碎片
        Push("_fillMainStuffData", _itemInfo.ID);

        NIntent ni = new NIntent();
        ni.Push("EquipmentRankLimitData", _rankLimit);
        ni.Push("EquipmentTypeData", _type);
        ni.Push("EquipmentCardLevel", _cardLevel);
        Push("_canEquipLabel", ni);

        ShowButtonType(_type);
    }

    private void ShowButtonType(EquipType _type)
    {
        // Before a panel opens, types 0, 6 and 7 show the rule button when the item has a
        // SysItemConfig entry and the get-way button otherwise, and types 2 and 3 show the rule
        // button. After a panel opens, all of these show compose. Types 1 and 4 always show
        // compose, type 5 shows only OK, and any other value leaves the buttons unchanged.
        switch (_type)
        {
            case EquipType.EquipType_0:
            case EquipType.EquipType_6:
            case EquipType.EquipType_7:
                if (!isClickBtm)
                {
                    NSysItemConfig bagIndex = NGlobal.SysItemConfigList[_itemInfo.ID];
                    if (bagIndex != null)
                    {
                        m_ButtomCompose.gameObject.SetActive(false);
                        m_ButtomOK.gameObject.SetActive(false);
                        m_ButtonGetToWay.gameObject.SetActive(false);
                        m_ButtomRule.gameObject.SetActive(true);
                        //添加合成item的id
                        Push("_composeIdList", _itemInfo.ID);
                    }
                    else
                    {
                        m_ButtomCompose.gameObject.SetActive(false);
                        m_ButtomOK.gameObject.SetActive(false);
                        m_ButtonGetToWay.gameObject.SetActive(true);
                        m_ButtomRule.gameObject.SetActive(false);
                    }
                }
                else
                {
                    m_ButtomCompose.gameObject.SetActive(true);
                    m_ButtomOK.gameObject.SetActive(false);
                    m_ButtomRule.gameObject.SetActive(false);
                    m_ButtonGetToWay.gameObject.SetActive(false);
                }
                break;
            case EquipType.EquipType_1:
                m_ButtomCompose.gameObject.SetActive(true);
                m_ButtomOK.gameObject.SetActive(false);
                m_ButtonGetToWay.gameObject.SetActive(false);
                m_ButtomRule.gameObject.SetActive(false);
                break;
            case EquipType.EquipType_2:
                if (!isClickBtm)
                {
                    m_ButtomCompose.gameObject.SetActive(false);
                    m_ButtomOK.gameObject.SetActive(false);
                    m_ButtonGetToWay.gameObject.SetActive(false);
                    m_ButtomRule.gameObject.SetActive(true);
                }
                else
                {
                    m_ButtomCompose.gameObject.SetActive(true);
                    m_ButtomOK.gameObject.SetActive(false);
                    m_ButtonGetToWay.gameObject.SetActive(false);
                    m_ButtomRule.gameObject.SetActive(false);
                }
                break;
            case EquipType.EquipType_3:
                if (!isClickBtm)
                {
                    m_ButtomCompose.gameObject.SetActive(false);
                    m_ButtomOK.gameObject.SetActive(false);
                    m_ButtonGetToWay.gameObject.SetActive(false);
                    m_ButtomRule.gameObject.SetActive(true);
                }
                else
                {
                    m_ButtomCompose.gameObject.SetActive(true);
                    m_ButtomOK.gameObject.SetActive(false);
                    m_ButtonGetToWay.gameObject.SetActive(false);
                    m_ButtomRule.gameObject.SetActive(false);
                }
                break;
            case EquipType.EquipType_4:
                m_ButtomCompose.gameObject.SetActive(true);
                m_ButtomOK.gameObject.SetActive(false);
                m_ButtomRule.gameObject.SetActive(false);
                m_ButtonGetToWay.gameObject.SetActive(false);
                break;
            case EquipType.EquipType_5:
                m_ButtomCompose.gameObject.SetActive(false);
                m_ButtomOK.gameObject.SetActive(true);
                m_ButtomRule.gameObject.SetActive(false);
                m_ButtonGetToWay.gameObject.SetActive(false);
                break;
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        // ComposeItemId is cleared on every refresh. Get-way data is refreshed only when part 3 is
        // showing, and the held count is re-read first so the compose button state is current.
        NGlobal.MGame.ComposeItemId = 0;
        if (part3Obj.activeSelf)
        {
            UpdataEquipment();
            RefreshFillGetToWayData();
        }
    }

    public void OnComposeRule()
    {
        if (!isClickBtm)
        {
            Push("_changePosition", 1);
            m_ComposePanel.SetActive(true);
            isClickBtm = true;
            ShowButtonType(_type);
            Push("_part_2_Open", true);

            //把当前的页面信息压入list
            savePartType.Add(2);
            Push("_itemIdList", saveItemId);
            Push("_composeIdList", _itemInfo.ID);
            // Example: card level 30, RankLimit 25 and one held piece enables compose; level 20,
            // or zero pieces, disables it.
            if (_cardLevel >= _rankLimit && mainItemCount > 0)
            {
                m_ButtomCompose.isEnabled = true;
            }
            else
            {
                m_ButtomCompose.isEnabled = false;
            }
        }
    }

    public void OnGetToWay()
    {
        if (!isClickBtm)
        {
            Push("_changePosition", 1);
            m_ComposePanel.SetActive(true);
            isClickBtm = true;
            ShowButtonType(_type);
            FillGetToWayData();
        }
    }

    public void OnEquip()
    {
        // This is checked before any request is sent. Tip text 2107 is formatted with the rank
        // limit.
        if (_cardLevel < _rankLimit)
        {
            string message = NManagerLanguage.TextByKeyAndValue(2107, _rankLimit);
            NContainerLobby.Instance.OpenTips(message);
            return;
        }
        //装备物品
        var ownedCard =  NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(m_actorId);
        // The request uses the owned card record's Id and the slot index. The view closes through
        // "_closeView" only in the completion callback.
        NRequest.RequestEquipItem(ownedCard.Id, _index, () => 
        {
            Push("_closeView", null);
        });

    }

    public void OnOK()
    {
        // The view is closed before Reset. Reset also empties saveItemId, so the list stays empty
        // until the next OpenPanel.
        NViewContainerBase.Instance.BackView();
        Reset();
    }

    public void Reset()
    {
        // Returns to the first state: no side panel, position 0, parts 2 and 3 closed through
        // treeRoot, both lists emptied, and the compose button enabled.
        isClickBtm = false;
        m_ComposePanel.SetActive(false);
        Push("_changePosition", 0);
        treeRoot.Push("_part_3_Open", false);
        treeRoot.Push("_part_2_Open", false);
        saveItemId.Clear();
        savePartType.Clear();

        m_ButtomCompose.isEnabled = true;

        NGlobal.MGame.ComposeItemId = 0;
    }

    private void FillGetToWayData()
    {
        Push("_part_3_Open", true);
        Push("_openViewAnimation", 0.5f);
        savePartType.Add(3);
        Push("_switchPart", savePartType);
        // The last entry of saveItemId is the item shown. OpenPanel puts exactly one entry there,
        // so this is the slot item.
        int itemCount = saveItemId.Count - 1;
        Push("_itemId", saveItemId[itemCount]);
        if (_cardLevel >= _rankLimit && mainItemCount > 0)
        {
            m_ButtomCompose.isEnabled = true;
        }
        else
        {
            m_ButtomCompose.isEnabled = false;
        }
    }
    /// <summary>
    /// Refreshs the fill get to way data.
    /// </summary>
    private void RefreshFillGetToWayData()
    {
        // Unlike FillGetToWayData, this neither adds to savePartType nor pushes "_switchPart", so
        // refreshing does not grow the part list.
        Push("_part_3_Open", true);
        Push("_openViewAnimation", 0.5f);
        int itemCount = saveItemId.Count - 1;
        Push("_itemId", saveItemId[itemCount]);
        if (_cardLevel >= _rankLimit && mainItemCount > 0)
        {
            m_ButtomCompose.isEnabled = true;
        }
        else
        {
            m_ButtomCompose.isEnabled = false;
        }
    }
    

    
}
