/*
 * Fills an item panel from an item id, whether or not the player owns it. Description and name
 * come from the item table, then the held count and icon: an unowned item shows 0 and is drawn by
 * id, an owned one from its stuff info. For equipment it reads seventeen stat properties by name
 * through reflection, keeps those whose value is not zero, pairs them with localized labels, and
 * hands both lists to the panel.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using com.norbelio.common.proto.client;
using com.norbelio.common;

/// <summary>
/// 填充商品数据
/// </summary>
public class NEventDataItemInfo : NTreeLeaf
{
    public NUILobbySingleStuffInfo stuff;
    public NUIWidgetStuff widgeStuff;
    
    protected override void TreeData(String eventKey, object data)
    {
        int itemId = Convert.ToInt32(data);

        NSysItemInfo itemInfo = NGlobal.SysItemInfoList[itemId];
        stuff.SetShowDescriptionLabel((int)itemInfo.ItemType, itemInfo.Introduce);
        stuff.SetItemName(itemInfo.Name);

        StuffInfo info = NGlobal.MGame.GetStuffInfo(itemId);        
        if (info == null)
        {
            // 没有数据
            stuff.SetHaveNumLabel(0);
            widgeStuff.SetItemId(itemId, false);

        }
        else
        {         
            // 刷新持有数量显示
            stuff.SetHaveNumLabel(info.Count);

            // 从buletin获取碎片数量
            widgeStuff.SetData(info);
        }

        //获取装备属性
        if (itemInfo.ItemType == EItemType.EST_Equipment)
        {
            // 属性名称放入list
            List<string> nameList = new List<string>();
            // Each name must match a property on the item info's type exactly, since GetProperty
            // is case-sensitive; an unmatched name is logged and skipped.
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
            // Label keys run consecutively from 106 in list order, so STR uses 106 and
            // RecoverAnger, the 17th name, uses 122.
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

                    // Equals(0) compares with a boxed int, so only an int zero is left out; a zero
                    // of another numeric type is not equal and stays listed.
                    if (!tempValue.Equals(0))
                    {
                        // 属性object转换为int
                        propertyMessageNameList.Add(nameText[i]);
                        // Convert.ToInt32 rounds fractional values, with halves going to even;
                        // names and values are added together, so their indexes stay aligned.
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

            stuff.SetReposionProperty();
        }
    }
}
