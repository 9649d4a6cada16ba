/*
 * Fills an item panel for a stuff the player holds, looked up by stuff id. Description, sell
 * price, name and held count come from the stuff and its item-table row. Equipment also gets a
 * list of its nonzero stats, found by property name through reflection and labelled through the
 * language table. The icon widget is filled from the stuff info last, for every item type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using com.norbelio.common.proto.client;
using com.norbelio.common;

/// <summary>
/// 填充商品数据
/// </summary>
public class NEventDataStuffInfo : NTreeLeaf
{
    public NUILobbySingleStuffInfo stuff;
    public NUIWidgetStuff widgeStuff;

    public void Event(int stuffId)
    {
        StuffInfo info = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(stuffId);
        // info.ItemId is read at once, so the id must refer to a held stuff.
        NSysItemInfo itemInfo = NGlobal.SysItemInfoList[info.ItemId];

        // 描述
        stuff.SetShowDescriptionLabel((int)itemInfo.ItemType, itemInfo.Introduce);

        // 出售价格
        stuff.SetSoldGold(itemInfo.SoldGold);

        // 名称
        stuff.SetItemName(itemInfo.Name);

        // 持有数量
        stuff.SetHaveNumLabel(info.Count);

        //获取装备属性
        if (itemInfo.ItemType == EItemType.EST_Equipment)
        {
            // 属性名称放入list
            List<string> nameList = new List<string>();
            // These strings are looked up as property names on the item info's runtime type; a
            // name with no match is logged and skipped, but its label still takes its key slot.
            nameList.Add("STR");
            nameList.Add("DEX");
            nameList.Add("INTEL");
            nameList.Add("Blood");
            nameList.Add("PhysicalAttack");
            nameList.Add("MagicAttack");
            nameList.Add("PhysicalDefence");
            nameList.Add("MagicDefence");
            nameList.Add("PhysicalCritical");
            nameList.Add("MagicCritical");
            nameList.Add("PhysicalPenetrate");
            nameList.Add("MagicPenetrate");
            nameList.Add("PhysicalStealLife");
            nameList.Add("MagicStealLife");
            nameList.Add("Speed");
            nameList.Add("RecoverBlood");
            nameList.Add("RecoverAnger");

            //转化为文字
            List<string> nameText = new List<string>();
            int loop1 = 0;
            // The i-th name's label key is 106 + i, so PhysicalAttack at index 4 uses 110.
            int loop2 = 106;
            for (; loop1 < nameList.Count; loop1++)
            {
                nameText.Add(NManagerLanguage.TextByKeyAndValue(loop1 + loop2));
            }

            // 拼名字List
            // 获取property list
            List<string> propertyMessageNameList = new List<string>();
            List<int> propertyMessageValueList = new List<int>();
            Type type = itemInfo.GetType();
            for (int i = 0; i < nameList.Count; i++)
            {
                PropertyInfo info2 = type.GetProperty(nameList[i]);
                if (info2 != null)
                {
                    object tempValue = info2.GetValue(itemInfo, null);

                    // Only values equal to a boxed int 0 are dropped; kept values are rounded to
                    // int by Convert.ToInt32, and both lists grow together, so index i of each
                    // belongs to one stat.
                    if (!tempValue.Equals(0))
                    {
                        // 属性object转换为int
                        propertyMessageNameList.Add(nameText[i]);
                        propertyMessageValueList.Add(Convert.ToInt32(tempValue));
                    }
                }
                else
                {
                    NDebug.LogWarning("   property : {0} not find  !", nameList[i]);
                }
            }          
            // 刷新属性属性列表
            stuff.SetShowPropertyLabel(propertyMessageNameList, propertyMessageValueList);

            // Repositioning runs after the property labels are set.
            stuff.SetReposionProperty();
        }

        // 从buletin获取碎片数量
        widgeStuff.SetData(info);
    }

    protected override void TreeData(String eventKey, object data)
    {
        int stuffid = Convert.ToInt32(data);
        Event(stuffid);
    }
}
