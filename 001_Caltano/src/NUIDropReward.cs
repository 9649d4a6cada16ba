/*
 * Tracks the gold and item drops collected in a battle, shows the stage label, and hands out idle
 * treasure objects from a fixed set.
 */
using UnityEngine;
using System;

public class NUIDropReward : NViewBase 
{
    public NNumberAnimation goldNumber;
    public Animation goldAni;
    public UILabel m_pDropItem;
    public GameObject[] m_pDropIcon;

    public UILabel m_phaseLabel;

    public Transform m_treasureDest;

    public Transform m_treasureGroup;
    public NUITreasure[] m_treasures;


    int goldnum;
    int itemnum;


    /// <summary>
    /// Returns the first treasure whose GameObject is inactive, so the array works as a small pool;
    /// it returns null when all are in use, so callers must check.
    /// </summary>
    public NUITreasure FindTreasure()
    {
        foreach (NUITreasure obj in m_treasures)
        {
            if (!obj.gameObject.activeSelf)
            {
                return obj;
            }
        }

        return null;
    }
	
	public override void OpenPanel(NIntent panelData)
	{
		base.OpenPanel(panelData);
	}

    /// <summary>
    /// Both totals accumulate from 0 over every call. The gold counter gets the new total as its
    /// target number, while the item label is written directly.
    /// </summary>
    public void AddGold(int count)
    {
        goldnum += count;
        goldNumber.TargetNumber = goldnum;
    }

    public void AddItem(int count)
    {
        itemnum += count;

        m_pDropItem.text = string.Format("{0}", itemnum);
    }

    public void SetPhaseLabel(int count, int allcount)
    {
        // Modes are checked in order. God Road shows its current item, Demon Tower the map's
        // Sort_Line layer, any other non-PVP mode the level title plus the stage count, and PVP
        // only the level title.
        if (NGlobal.MBattleField.BattleFieldState.GameType == EGameType.EGT_GodRoad)
        {
            m_phaseLabel.gameObject.SetActive(true);

            string sKey = NManagerLanguage.TextByKeyAndValue(7000) + NManagerLanguage.TextByKeyAndValue(7101, NGlobal.MGame.godRoadCacheData.CurrentItem);
            m_phaseLabel.text = sKey;
        }
        else if (NGlobal.MBattleField.BattleFieldState.GameType == EGameType.EGT_DemonTower)
        {
            m_phaseLabel.gameObject.SetActive(true);

            NMapInfo mapinfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
            string sKey = NManagerLanguage.TextByKeyAndValue(4099) + NManagerLanguage.TextByKeyAndValue("demonTower_layer", mapinfo.Sort_Line);
            m_phaseLabel.text = sKey;
        }
        else if (NGlobal.MBattleField.BattleFieldState.GameType != EGameType.EGT_PVP)
        {
            m_phaseLabel.gameObject.SetActive(true);

            // count is zero-based and capped at allcount: count 2 of 3 gives 3, and count 5 of 3
            // still gives 3.
            int nowcount = count+1;
            nowcount = Math.Min(nowcount, allcount);

            string keyText = NGlobal.MGame.GetLevelTitle(NGlobal.MGame.SelectLevelID);

            keyText += NManagerLanguage.TextByKeyAndValue(94, nowcount, allcount);
            m_phaseLabel.text = keyText;
        }
        else
        {
            m_phaseLabel.gameObject.SetActive(true);

            string keyText = NGlobal.MGame.GetLevelTitle(NGlobal.MGame.SelectLevelID);

            m_phaseLabel.text = keyText;
        }
    }
}
