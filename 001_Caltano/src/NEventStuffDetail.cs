/*
 * Fills a detail panel for one owned stuff item: the "_dataId" in the incoming intent picks a
 * stuff record, whose item id selects a system item entry. Exactly one of three modes then runs,
 * chosen by the inspector flags in the order equipment, player, access. Each mode reads a
 * different id list from that entry and sizes a pool of cloned row objects to fit it. It fills
 * each row's component from the matching table and pushes nextEventKey with the row count. When no
 * mode applies, or the chosen list is empty, eventObject is hidden instead.
 */
using com.norbelio.common.proto.client;
using System.Collections.Generic;
using UnityEngine;

public class NEventStuffDetail : NTreeLeafData
{
    /// <summary>
    /// Parent for pooled rows; clones are reparented here with zero local position and unit scale.
    /// </summary>
    public UIGrid grid;
    public GameObject eventObject;
    /// <summary>
    /// Template cloned for rows; its clone must carry the row component the active mode looks up,
    /// or GetComponent returns null.
    /// </summary>
    public GameObject instantObject;

    /// <summary>
    /// Pushed with the number of filled rows after a mode succeeds, so listeners can react to the
    /// new size.
    /// </summary>
    public string nextEventKey;

    /// <summary>
    /// Only the first true flag in this order is used; with none set, the panel is hidden.
    /// </summary>
    public bool isEquipmentItem;
    public bool isPlayerItem;
    public bool isAccessItem;

    /// <summary>
    /// Pool kept across calls; rows are created on demand and never destroyed, only deactivated.
    /// </summary>
    private List<GameObject> m_instantObjectList = new List<GameObject>();

    protected override void TreeData(string eventKey, NIntent data)
    {
        // The intent must hold an int under "_dataId"; it is a stuff id, not an item id.
        int stuffId = data.Value<int>("_dataId");

        NDebug.Log("itemId : {0}", stuffId);

        StuffInfo info = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(stuffId);
        // Translates the stuff record's ItemId into the system item data that the modes read.
        NSysItemInfo sysItemInfo = NGlobal.SysItemInfoList[info.ItemId];

        if (isEquipmentItem)
        {
            EquipmentItem(sysItemInfo);
        }
        else if (isPlayerItem)
        {
            PlayerItem(sysItemInfo);
        }
        else if (isAccessItem)
        {
            AccessItem(sysItemInfo);
        }
        else
        {
            eventObject.SetActive(false);
        }
    }

    /// <summary>
    /// Grows the pool to totalCount and shows exactly the first totalCount rows. Example: pool 3,
    /// totalCount 5 creates 2 clones and shows all 5; a later call with 2 keeps 5 objects but hides
    /// rows 2 to 4.
    /// </summary>
    private void InitObject(int totalCount)
    {
        if (totalCount > m_instantObjectList.Count)
        {
            int amount = totalCount - m_instantObjectList.Count;
            for (int i = 0; i < amount; i++)
            {
                GameObject go = (GameObject)GameObject.Instantiate(instantObject);
                go.transform.parent = grid.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                m_instantObjectList.Add(go);
            }
        }
        for (int i = 0; i < m_instantObjectList.Count; i++)
        {
            // Rows past totalCount stay in the pool hidden, ready for a later larger list.
            m_instantObjectList[i].SetActive(i < totalCount ? true : false);
        }
    }

    /// <summary>
    /// Lists items from the compose id list, showing name, quality frame and icon for each.
    /// </summary>
    private void EquipmentItem(NSysItemInfo sysItemInfo)
    {
        List<int> composeIdList = sysItemInfo.ComposeIdList;

        // Ghost stone items and items with no compose ids hide the panel and push nothing.
        if (sysItemInfo.ItemType == EItemType.EST_GhostStone || composeIdList.Count == 0)
        {
            eventObject.SetActive(false);
            return;
        }
        else
        {
            eventObject.SetActive(true);
        }
        
        InitObject(composeIdList.Count);

        for (int i = 0; i < composeIdList.Count; i++)
        {
            NGetEquipmentItem tempObj = m_instantObjectList[i].GetComponent<NGetEquipmentItem>();
            NSysItemInfo sysTempItemInfo = NGlobal.SysItemInfoList[composeIdList[i]];
            tempObj.SetEquipmentItemName(sysTempItemInfo.Name);
            tempObj.SetIconQuality(sysTempItemInfo.Quality);
            tempObj.SetIconSprite(sysTempItemInfo.ResourceName);
        }

        Push(nextEventKey, composeIdList.Count);
    }

    /// <summary>
    /// Lists the heroes that can equip this item, using hero icons and the quality stored per equip
    /// entry.
    /// </summary>
    private void PlayerItem(NSysItemInfo sysItemInfo)
    {
        // Only equipment items with at least one equip entry are shown; anything else hides the
        // panel.
        if (sysItemInfo.ItemType != EItemType.EST_Equipment || sysItemInfo.EquipIdList.Count == 0)
        {
            eventObject.SetActive(false);
            return;
        }
        else
        {
            eventObject.SetActive(true);
        }

        List<NSysItemInfo.NItemEquipData> equipIdList = sysItemInfo.EquipIdList;

        InitObject(equipIdList.Count);

        for (int i = 0; i < equipIdList.Count; i++)
        {
            NGetPlayerItem tempObj = m_instantObjectList[i].GetComponent<NGetPlayerItem>();
            NHeroInfo sysTempItemInfo = NGlobal.HeroInfoList[equipIdList[i].actorId];
            tempObj.SetIconSprite(sysTempItemInfo.UIIcon);
            tempObj.SetIconQuality(equipIdList[i].quality);

            // The name setter receives actor id and quality rather than a text, so it builds the
            // label itself.
            tempObj.SetPlayerItemName(equipIdList[i].actorId, equipIdList[i].quality);
        }

        Push(nextEventKey, equipIdList.Count);
    }

    /// <summary>
    /// Lists where the item can be obtained; positive ids are map ids, and negative ids name fixed
    /// sources shown by localized text.
    /// </summary>
    private void AccessItem(NSysItemInfo sysItemInfo)
    {
        List<int> dropIdList = sysItemInfo.DropIdList;
        if (dropIdList.Count <= 0)
        {
            eventObject.SetActive(false);
            return;
        }
        else
        {
            eventObject.SetActive(true);
        }

        InitObject(dropIdList.Count);

        for (int i = 0; i < dropIdList.Count; i++)
        {
            NGetAccessItem tempObj = m_instantObjectList[i].GetComponent<NGetAccessItem>();
            // The map entry is looked up before the id is checked, so the map table is indexed
            // with negative ids as well.
            NMapInfo sysTempItemInfo = NGlobal.MapInfoList[dropIdList[i]];

            // Each listed negative id picks a fixed language entry; any other id, including zero
            // or an unlisted negative, falls back to the map name.
            if (dropIdList[i].Equals(-1))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue(475));
            }
            else if (dropIdList[i].Equals(-2))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue(476));
            }
            else if (dropIdList[i].Equals(-3))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue(477));
            }
            else if (dropIdList[i].Equals(-4))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue(478));
            }
            else if (dropIdList[i].Equals(-5))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue(479));
            }
            else if (dropIdList[i].Equals(-6))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue(480));
            }
            else if (dropIdList[i].Equals(-7))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue(481));
            }
            else if (dropIdList[i].Equals(-8))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue(482));
            }
            else if (dropIdList[i].Equals(-9))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue(483));
            }
            else if (dropIdList[i].Equals(-10))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue("canApvpShop_get"));
            }
            else if (dropIdList[i].Equals(-11))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue("canGuildLevel_get"));
            }
            else if (dropIdList[i].Equals(-12))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue("canHeroShop_get"));
            }
            else if (dropIdList[i].Equals(-13))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue("canWeaponLotto_get"));
            }
            else if (dropIdList[i].Equals(-14))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue("canWeaponLotto_gotoChange_get"));
            }
            else if (dropIdList[i].Equals(-15))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue("canGuildWarShop_get"));
            }
            else if (dropIdList[i].Equals(-99))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue("please_look_forward"));
            }
            else if (dropIdList[i].Equals(-100))
            {
                tempObj.SetAccessName(NManagerLanguage.TextByKeyAndValue("please_look_wait"));
            }
            else
            {
                tempObj.SetAccessName(sysTempItemInfo.Name);
            }

            // Only real map ids (above zero) show a level icon and boss quality; special sources
            // clear and hide both.
            if (dropIdList[i] > 0)
            {
                tempObj.SetLevlIcon(sysTempItemInfo.LevelRes, true);
                tempObj.SetBossQuality(sysTempItemInfo.bossQuality, true);
            }
            else
            {
                tempObj.SetLevlIcon(null, false);
                tempObj.SetBossQuality(0, false);
            }
        }

        Push(nextEventKey, dropIdList.Count);
    }
}
