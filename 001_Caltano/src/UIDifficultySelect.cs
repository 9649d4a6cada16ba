/*
 * Builds the list of difficulty levels the player can pick for the selected level type. For
 * LT_BECOME, the levels and daily counts come from the selected Become record. For LT_PRACTICE,
 * they come from the map list and power passed in the intent, with the counts looked up by the
 * first map's chapter. Each level becomes a DifficultyData row carrying its map info and the
 * shared played and maximum counts, and the list is pushed as "_DifficultyTableData". Selecting a
 * level swaps this view for UILevelInfo, and ResetNumber buys more Become runs and rebuilds the
 * list in the purchase callback.
 */
using com.norbelio.common.proto.client;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the difficulty table. Every row in a list carries the same daily counts, because they
/// belong to the whole Become or chapter rather than to one level.
/// </summary>
public class DifficultyData
{
    public NMapInfo mapInfo;
    public int curDailyCount;
    public int maxDailyCount;
    public LevelType levelType;

    public DifficultyData()
    {

    }
}
public class UIDifficultySelect : NViewBase
{
    /// <summary>
    /// Set only in the LT_BECOME branch of OpenPanel; ResetNumber reads it.
    /// </summary>
    private Become m_become;
    /// <summary>
    /// Set only in the LT_PRACTICE branch; GetCurrentCount and GetMaxCount depend on it.
    /// </summary>
    private List<NMapInfo> mapdata;
    public NTrialLabelGroup trialLabelGroup;

    [HideInInspector]
    public int power;

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);
        Push("_tweenScale", null);
        // Any other level type pushes no table data, only _tweenScale.
        if (NGlobal.MGame.SelectLevelType.Equals(LevelType.LT_BECOME))
        {
            int becomeId = NGlobal.MGame.SelectBecomeID;
            m_become = NGlobal.MGame.BecomePackage.GetBecomeData(becomeId);
            int playcount = NGlobal.MGame.BecomePackage.GetBecomeDailyPlayedCount(m_become.BecomeId);
            int playtimescount = m_become.DaliyCount;

            // Power is passed as 0 for Become levels.
            trialLabelGroup.SetLabelsData(playcount, playtimescount, 0);

            List<DifficultyData> mData = new List<DifficultyData>();
            for (int i = 0; i < m_become.SysLevelIdCount; i++)
            {
                DifficultyData difficultyData = new DifficultyData();
                // Rows follow the order of the Become record's level id list, and each one's map
                // info comes from the global map list.
                NMapInfo mapInfo = NGlobal.MapInfoList[m_become.SysLevelIdList[i]];
                difficultyData.mapInfo = mapInfo;
                difficultyData.curDailyCount = playcount;
                difficultyData.maxDailyCount = playtimescount;
                difficultyData.levelType = LevelType.LT_BECOME;

                mData.Add(difficultyData);
            }
            Push("_DifficultyTableData", mData);
            
        }
        else if (NGlobal.MGame.SelectLevelType.Equals(LevelType.LT_PRACTICE))
        {
            mapdata = data.Value<List<NMapInfo>>("trialData");
            power = data.Value<int>("trialPower");
            int playcount = GetCurrentCount();
            int playtimescount = GetMaxCount();

            trialLabelGroup.SetLabelsData(playcount, playtimescount, power);

            List<DifficultyData> mData = new List<DifficultyData>();
            for (int i = 0; i < mapdata.Count; i++)
            {
                DifficultyData difficultyData = new DifficultyData();
                // The passed entries supply only their ID here; the map info itself is taken from
                // the global map list.
                NMapInfo mapInfo = NGlobal.MapInfoList[mapdata[i].ID];
                difficultyData.mapInfo = mapInfo;
                difficultyData.curDailyCount = playcount;
                difficultyData.maxDailyCount = playtimescount;
                difficultyData.levelType = LevelType.LT_PRACTICE;

                mData.Add(difficultyData);
            }
            Push("_DifficultyTableData", mData);
        }
    }

    public int GetCurrentCount()
    {
        // The chapter is read from the first map only, so every map passed shares that chapter's
        // count. When no list was set, it logs an error and returns -1.
        if (mapdata != null)
        {
            int chapter = mapdata[0].chapter;
            return NGlobal.MGame.GetPracticeCurrentCount(chapter);
        }
        else
        {
            NDebug.LogError("GetCurrentCount error! mapdata = null");
            return -1;
        }
    }

    public int GetMaxCount()
    {
        // Same chapter rule as GetCurrentCount; returns -1 when no list was set.
        if (mapdata != null)
        {
            int chapter = mapdata[0].chapter;
            return NGlobal.MGame.GetPracticeMaxCount(chapter);
        }
        else
        {
            NDebug.LogError("GetMaxCount error! mapdata = null");
            return -1;
        }
    }

    public void SelectLevel(int levelid)
    {
        // Closes this view, then replaces the current view with UILevelInfo, passing the level id
        // as a string under "LevelInfoId".
        NContainerLobby.Instance.BackView();
        NIntent nIntent = new NIntent();
        nIntent.Push("LevelInfoId", levelid.ToString());
        NContainerLobby.Instance.ReplaceView("UILevelInfo", nIntent);
    }

    public void ResetNumber()
    {
        BecomeDailyCount becomeCount = null;
        becomeCount = NGlobal.MGame.BecomePackage.GetBecomeDailyCount(m_become.BecomeId);
        // Nothing happens when no daily count record exists for this Become.
        if (becomeCount != null)
        {
            // The callback runs after the purchase. It re-reads the played count, rebuilds the
            // same rows as OpenPanel does, and then shows tip 2134.
            NContainerLobby.Instance.OnBuyBecomeNumber(becomeCount.BecomeBuyDailyCount, becomeCount.BecomeId, () =>
            {
                int playcount = NGlobal.MGame.BecomePackage.GetBecomeDailyPlayedCount(m_become.BecomeId);
                int playtimescount = m_become.DaliyCount;
                trialLabelGroup.SetLabelsData(playcount, playtimescount, 0);

                List<DifficultyData> mData = new List<DifficultyData>();
                for (int i = 0; i < m_become.SysLevelIdCount; i++)
                {
                    DifficultyData data = new DifficultyData();
                    NMapInfo mapInfo = NGlobal.MapInfoList[m_become.SysLevelIdList[i]];
                    data.mapInfo = mapInfo;
                    data.curDailyCount = playcount;
                    data.maxDailyCount = playtimescount;
                    data.levelType = LevelType.LT_BECOME;

                    mData.Add(data);
                }
                Push("_DifficultyTableData", mData);
                NContainerLobby.Instance.OpenTips(2134);
            });

        }
    }
}
