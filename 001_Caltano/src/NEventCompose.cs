/*
 * Drives a crafting panel from an item id. TreeData resets the slots. If the item has a compose
 * config, it lays out up to four material slots, fills their owned/required counts, records the
 * first short material, and pushes the gold price and part switch; otherwise it opens part 3 with
 * the raw id. ComposeItemClick either points a tip at the first short slot or sends a compose
 * request. That request's callback, showComposedResult, steps back through the _saveItemIdList
 * chain. Shared state moves through Push and Value keys such as _switchPart, _fillMainStuffData
 * and _composeIdList.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto;
using com.norbelio.common.proto.client;
/// <summary>
/// 合成事件 
/// </summary>
public class NEventCompose : NTreeLeaf {

    /// <summary>
    /// Material slots are paired by index with m_numberLabel and m_lines. ResetPanel walks all
    /// three using m_widStuff.Length, so the other two arrays need at least that many entries.
    /// </summary>
    public NUIWidgetStuff[] m_widStuff;
    public UILabel[] m_numberLabel;

    /// <summary>
    /// One line decoration per material count; for n materials, entry n-1 is shown.
    /// </summary>
    public GameObject[] m_lines;

    public NEventActivityTime m_showTip;

    public UIButton m_equiptBtn;

    /// <summary>
    /// 消耗成功前的按钮
    /// </summary>
    public GameObject m_consumeItemBtn;
    /// <summary>
    /// 一键购买道具
    /// </summary>
    public GameObject m_quickBuyBtn;


    /// <summary>
    /// 合成所需物品ID列表
    /// </summary>
    List<int> composeConfigItemIDList = new List<int>();

    /// <summary>
    /// Index of the first material the player lacks, or -1 when every material is covered;
    /// ResetPanel resets it and ComposeItemClick reads it to place the tip.
    /// </summary>
    int isCanComposeIndex = -1;


    /// <summary>
    /// 用来切换显示哪个部分
    /// </summary>
    List<int> partIndex = new List<int>();

    protected override void TreeData(string eventKey, object data)
    {
        // Clears the slots, labels, lines, short index and id list so nothing from a previous item
        // remains.
        ResetPanel();

        int itemId = System.Convert.ToInt32(data);
        NDebug.Log("itemId === {0}", itemId);

        NSysItemConfig itemConfig = NGlobal.SysItemConfigList[itemId];
        if (itemConfig != null)
        {
            // The material count, handled for 1 to 4 in SetPanelPosition, picks both the layout
            // and which line decoration shows.
            SetPanelPosition(itemConfig.SubItem.Count);
            m_lines[itemConfig.SubItem.Count - 1].SetActive(true);
            SetStuffData(itemConfig);//设置所有需要材料的数据

            NSysItemInfo itemInfo = NGlobal.SysItemInfoList[itemId];
            if (itemInfo.Type == 4)
            {
                // Type 4 items are priced per chip: for example, a ComposePrice of 100 with
                // ChipReq 10 costs 1000. ChipType 3 costs nothing.
                int cost = NConstValue.ComposePrice * itemInfo.ChipReq;
                if (itemInfo.ChipType == 3)
                {
                    cost = 0; //如果是武魂碎片，不消耗金币
                }
                Push("_composePrice", cost);
            }
            else
            {
                Push("_composePrice", itemConfig.ComposeGold);
            }

            // Part 2 is appended rather than replaced, since ResetPanel leaves partIndex alone;
            // showComposedResult later removes entries from its end.
            partIndex.Add(2);
        }
        else
        {
            // Without a config, part 3 opens, part 2 closes, and the raw id is pushed for part 3
            // to use.
            Push("_part_3_Open", true);
            Push("_part_2_Open", false);
            Push("_itemId", itemId);
            partIndex.Add(3);
        }

        Push("_switchPart", partIndex);


        //在装备面板显示一键购买
        ArrayList stuffList = NGlobal.MGame.CardInfoPackage.CanQuickBuyItem(itemId);
        // A non-empty quick-buy list shows the quick-buy button in place of the consume button;
        // either button may be unassigned.
        bool flag = !(stuffList.Count == 0);

        if (m_consumeItemBtn != null)
        {
            m_consumeItemBtn.SetActive(!flag);
        }

        if (m_quickBuyBtn != null)
        {
            m_quickBuyBtn.SetActive(flag);
        }

    }

    //负责重新布局初始状态
    void ResetPanel()
    {
        isCanComposeIndex = -1;
        // Hides every slot regardless of how many the previous item used.
        for (int i = 0; i < m_widStuff.Length; i++)
        {
            m_widStuff[i].gameObject.SetActive(false);
            m_numberLabel[i].gameObject.SetActive(false);
            m_lines[i].SetActive(false);
        }
        composeConfigItemIDList.Clear();
    }

    //根据合成所需道具的数量，各个组件的位置布局
    void SetPanelPosition(int count)
    {
        // Slots are 120 units apart and centred on x = 0, with labels 60 units below; for example,
        // three materials sit at -120, 0 and 120.
        if (count.Equals(1))
        {
            m_widStuff[0].transform.localPosition = new Vector3(0, 0, 0);
            m_numberLabel[0].transform.localPosition = new Vector3(0, -60, 0);
        }
        else if (count.Equals(2))
        {
            m_widStuff[0].transform.localPosition = new Vector3(-60, 0, 0);
            m_widStuff[1].transform.localPosition = new Vector3(60, 0, 0);
            m_numberLabel[0].transform.localPosition = new Vector3(-60, -60, 0);
            m_numberLabel[1].transform.localPosition = new Vector3(60, -60, 0);
        }
        else if (count.Equals(3))
        {
            m_widStuff[0].transform.localPosition = new Vector3(-120, 0, 0);
            m_widStuff[1].transform.localPosition = new Vector3(0, 0, 0);
            m_widStuff[2].transform.localPosition = new Vector3(120, 0, 0);
            m_numberLabel[0].transform.localPosition = new Vector3(-120, -60, 0);
            m_numberLabel[1].transform.localPosition = new Vector3(0, -60, 0);
            m_numberLabel[2].transform.localPosition = new Vector3(120, -60, 0);
        }
        else if (count.Equals(4))
        {
            m_widStuff[0].transform.localPosition = new Vector3(-180, 0, 0);
            m_widStuff[1].transform.localPosition = new Vector3(-60, 0, 0);
            m_widStuff[2].transform.localPosition = new Vector3(60, 0, 0);
            m_widStuff[3].transform.localPosition = new Vector3(180, 0, 0);
            m_numberLabel[0].transform.localPosition = new Vector3(-180, -60, 0);
            m_numberLabel[1].transform.localPosition = new Vector3(-60, -60, 0);
            m_numberLabel[2].transform.localPosition = new Vector3(60, -60, 0);
            m_numberLabel[3].transform.localPosition = new Vector3(180, -60, 0);
        }
    }

    /// <summary>
    /// 累积所需的合成材料数量
    /// </summary>
    /// <param name="itemConfig"></param>
    /// <returns></returns>
    List<int> ItemUseCache(NSysItemConfig itemConfig)
    {
        // Returns, for each SubItem position, the running total of that item needed so far, so
        // repeated ids are checked against their combined demand. For example, [A, B, A] with A a
        // chip needing 5 gives [5, 1, 10].
        List<int> listCache = new List<int>();

        Dictionary<int, int> config = new Dictionary<int, int>();
        for (int i = 0; i < itemConfig.SubItem.Count; i++)
        {
            int itemId = itemConfig.SubItem[i];
            int number = 1;
            NSysItemInfo Info = NGlobal.SysItemInfoList[itemId];

            // A chip counts ChipReq each time it appears; any other item counts 1.
            if (Info.ItemType.Equals(EItemType.EST_Chip))
            {
                number = Info.ChipReq;
            }

            if (config.ContainsKey(itemId))
            {
                config[itemId] += number;
            }
            else
            {
                config[itemId] = number;
            }
            listCache.Add(config[itemId]);
        }

        return listCache;
    }



    /// <summary>
    /// 设置所有需要材料的数据
    /// </summary>
    void SetStuffData(NSysItemConfig _itemConfig)
    {
        //累积所需的合成材料数量
        List<int> countCache = ItemUseCache(_itemConfig);

        // Slots are filled in SubItem order, so countCache matches them index for index.
        for (int i = 0; i < _itemConfig.SubItem.Count; i++)
        {
            m_widStuff[i].gameObject.SetActive(true);

            m_widStuff[i].SetItemId(_itemConfig.SubItem[i]);

            m_numberLabel[i].gameObject.SetActive(true);

            composeConfigItemIDList.Add(_itemConfig.SubItem[i]);

            NSysItemInfo info = NGlobal.SysItemInfoList[_itemConfig.SubItem[i]];
            int itemReq = 0;
            int numberInPackage = NGlobal.MGame.StuffInfoPackage.ItemCount(_itemConfig.SubItem[i]);

            //是否为武魂碎片
            if (info.ItemType.Equals(EItemType.EST_Chip))
            {
                itemReq = info.ChipReq;
            }
            else
            {
                itemReq = 1;
            }

            // Stock is judged against the cumulative need from ItemUseCache, but the label shows
            // only this entry's requirement. For example, 7 owned against [5, 10] shows a green
            // 7/5 and then a red 7/5.
            if (countCache[i] <= numberInPackage)
            {
                m_numberLabel[i].text = string.Format("[00FF00]{0}[FFFFFF]/{1}", numberInPackage, itemReq);
            }
            else
            {
                if (info.ItemType.Equals(EItemType.EST_Chip))
                {
                    m_numberLabel[i].text = string.Format("[FF0000]{0}[FFFFFF]/{1}", numberInPackage, itemReq);
                }
                else
                {
                     // A short material that isn't a chip shows 0 owned rather than the package
                     // count.
                     m_numberLabel[i].text = string.Format("[FF0000]{0}[FFFFFF]/{1}", 0, itemReq);
                }

                // Only the first short slot is kept, so the tip points at the leftmost missing
                // material.
                if (isCanComposeIndex.Equals(-1))
                {
                    //获取第一个不足的材料index
                    isCanComposeIndex = i;
                }
            }

            // Pushed inside the loop, once per slot, each time with the same growing list.
            Push("_saveComposeConfigItemIdList", composeConfigItemIDList);
        }
    }


    /// <summary>
    /// 展示合成结果给玩家看
    /// </summary>
    /// <param name="itemId"></param>
    void showComposedResult(int itemId)
    {
        List<int> m_itemIdList = new List<int>();
        // The new List is discarded; the id chain and the part indices are both read back from the
        // tree.
        m_itemIdList = Value<List<int>>("_saveItemIdList");
        partIndex = Value<List<int>>("_switchPart");

        // With one id left, the crafted item is shown through _infoData and _changePosition 1. The
        // equip button is enabled once the card level reaches the rank limit, and it is never
        // disabled here.
        if (m_itemIdList.Count.Equals(1))
        {
            int rankLimit = Value<int>("EquipmentRankLimitData");
            int cardLevel = Value<int>("EquipmentCardLevel");

            Push("_infoData", itemId);
            Push("_changePosition", 1);
            Push("_composeIdList", itemId);

            if (cardLevel >= rankLimit)
            {
                m_equiptBtn.isEnabled = true;
            }
        }
        else
        {
            // Otherwise the crafted id leaves the chain, and the new last id becomes the item the
            // panel fills, names and composes next.
            m_itemIdList.Remove(itemId);
            // Removes the last part entry, which belongs to the crafted item.
            partIndex.RemoveAt(partIndex.Count - 1);

            Push("_switchPart", partIndex);

            // For example, [10, 20] with 20 crafted leaves [10] and refills the panel for 10.
            Push("_fillMainStuffData", m_itemIdList[m_itemIdList.Count - 1]);
            NSysItemInfo info = NGlobal.SysItemInfoList[m_itemIdList[m_itemIdList.Count - 1]];
            Push("_itemName", info.Name);
            Push("_saveItemIdList", m_itemIdList);
            Push("_itemIdList", m_itemIdList);
            Push("_composeIdList", m_itemIdList[m_itemIdList.Count - 1]);
        }
    }

    /// <summary>
    /// 弹出快速购买的面板
    /// </summary>
    public void QuickItemClick()
    {
        NDebug.Log("quick item click");
        // The Lua class is loaded before its panel function is called with the id pushed under
        // _composeIdList.
        LuaScriptMgr.Instance.LoadLuaClass("Game.CSharp.NEquipment");
        int itemId = Value<int>("_composeIdList");
        LuaScriptMgr.Instance.CallLuaFunction("Panel_QuickItemClick", itemId);
    }

    /// <summary>
    /// 合成按钮点击触发
    /// </summary>
    public void ComposeItemClick()
    {
        // The target comes from _fillMainStuffData, while chip status is taken from the first
        // material recorded by the last TreeData.
        int itemId = Value<int>("_fillMainStuffData");

        int chipId = composeConfigItemIDList[0];
        NSysItemInfo chipInfo = NGlobal.SysItemInfoList[chipId];

        // If the item can't be equipped, only a localized tip is shown.
        if (NGlobal.MGame.ItemCanEquip(itemId))
        {
            // A short material raises the tip 80 units above its slot instead of sending a
            // request.
            if (isCanComposeIndex != -1)
            {
                float x = m_widStuff[isCanComposeIndex].transform.localPosition.x;
                float y = m_widStuff[isCanComposeIndex].transform.localPosition.y;
                m_showTip.transform.localPosition = new Vector3(x, y + 80, 0);
                m_showTip.ShowObj(true);
            }
            else
            {
                // Materials that aren't chips use ComposeItem, whose callback always shows the
                // result. Chips compose one unit from the owned stuff entry, and the result is
                // shown only when the callback reports true.
                if (!chipInfo.ItemType.Equals(EItemType.EST_Chip))
                {
                    NRequest.ComposeItem(itemId, () =>
                    {
                        showComposedResult(itemId);
                    });
                }
                else
                {
                    StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(chipId);
                    NRequest.RequestComposeChipItem(stuffInfo.Id, 1, (result) =>
                    {
                        if (result == true)
                        {
                            showComposedResult(itemId);
                        }
                    });
                }
            }
        }
        else
        {
            string tips = NManagerLanguage.TextByKeyAndValue(2105);
            NContainerLobby.Instance.OpenTips(tips);
        }
    }
}
