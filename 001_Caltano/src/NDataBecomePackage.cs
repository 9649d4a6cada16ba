/*
 * Keeps today's become events and the per-event daily play counts. InitData(list) stores the
 * server's counts by BecomeId, then rebuilds today's Become list from the become config and
 * collects tomorrow's ids. Every other query reads those two lists, the count map and the config
 * together. For example, plays left equals DaliyCount minus the played count. The emergent helpers
 * pick the next emergent event from today's or tomorrow's config.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NDataBecomePackage
{
    /// <summary>
    /// Today's events built from config with Point fixed at 0; rebuilt on every InitData and
    /// searched linearly by id.
    /// </summary>
    private List<Become> m_becomeList = new List<Become>();
    /// <summary>
    /// Holds only ids of tomorrow's events; their configs are looked up on demand.
    /// </summary>
    private List<int> m_tomorrowBecomeIds = new List<int>();

    /// <summary>
    /// Daily play counts keyed by BecomeId, independent of whether the id is in today's list.
    /// </summary>
    private Dictionary<int, BecomeDailyCount> m_becomeMap = new Dictionary<int, BecomeDailyCount>();

    public NDataBecomePackage()
    {
    }

    public int YMBecomeId
    {
        get { return NGlobal.SysconfigBecome.YMBecomeId; }
    }

    [Obsolete("not use")]
    public bool IsPoint{ get; set;}

    public int YMBossId
    {
        get { return NGlobal.SysconfigBecome.YMId; }
    }

    public void InitData(IList<BecomeDailyCount> data)
    {
        // Clearing first drops counts for ids missing from the new data. When data repeats an id,
        // the later entry wins.
        m_becomeMap.Clear();
        for (int i = 0; i < data.Count; ++i)
        {
            int id = data[i].BecomeId;
            if (m_becomeMap.ContainsKey(id))
            {
                m_becomeMap[id] = data[i];
            }
            else
            {
                m_becomeMap.Add(id, data[i]);
            }
        }
        InitData();
    }

    private void InitData()
    {
        // Config must be initialised before today's and tomorrow's data are read from it.
        NGlobal.SysconfigBecome.InitDatas();
        m_tomorrowBecomeIds.Clear();
        m_becomeList.Clear();
        
        List<NSysBecomeConfig> todayBecomeList = NGlobal.SysconfigBecome.GetTodayBecomeData();
        for (int i = 0; i < todayBecomeList.Count; ++i)
        {
            var config = todayBecomeList[i];
            Become.Builder becomeBuilder = Become.CreateBuilder();
            becomeBuilder.SubType = (BecomeSubType)config.SubType;
            becomeBuilder.StartMillSecs = config.StartTime;
            becomeBuilder.EndMillSecs = config.EndTime;
            List<int> sysLevelIds = config.SysLevelId;
            foreach (int sysLevelId in sysLevelIds)
            {
                becomeBuilder.AddSysLevelId(sysLevelId);
            }
            becomeBuilder.DaliyCount = config.DailyCount;
            becomeBuilder.BecomeId = config.ID;
            // No point data is merged here, so every rebuilt entry starts with 0 points.
            becomeBuilder.Point = 0;
            var become = becomeBuilder.Build();
            m_becomeList.Add(become);
        }

        var tomorrowBecome = NGlobal.SysconfigBecome.GetTomorrowBecomeData();
        for (int i = 0; i < tomorrowBecome.Count; ++i)
        {
            m_tomorrowBecomeIds.Add(tomorrowBecome[i].ID);
        }
    }

    /// <summary>
    /// Returns true on the first of today's events whose config exists, is not over and is flagged
    /// IsZhuBo.
    /// </summary>
    public bool IsTodaySpecialBecome()
    {
        bool isSpacialBecome = false;
        for (int i = 0; i < m_becomeList.Count; i++)
        {
            int id = m_becomeList[i].BecomeId;
            NSysBecomeConfig sysconfigOfBecome = NGlobal.SysconfigBecome[id];
            if (sysconfigOfBecome != null && !sysconfigOfBecome.IsOver())
            {
                if (sysconfigOfBecome.IsZhuBo)
                {
                    isSpacialBecome = true;
                    break;
                }
            }
        }
        return isSpacialBecome;
    }

    public int GetBecomeDailyPlayedCount(int becomeId)
    {
        var dailyCount = GetBecomeDailyCount(becomeId);
        if (dailyCount != null)
            return dailyCount.BecomeDailyCount_;
        return 0;
    }

    public void UpdateBecomeDailyCount(BecomeDailyCount dailyCount)
    {
        // Known ids are overwritten. An unknown id is still stored, but it is logged as an error
        // because InitData should have seeded it.
        if (m_becomeMap.ContainsKey(dailyCount.BecomeId))
        {
            m_becomeMap[dailyCount.BecomeId] = dailyCount;
        }
        else
        {
            m_becomeMap.Add(dailyCount.BecomeId, dailyCount);
            NDebug.LogError("UpdateBecomeDailyCount Error, becomeId : {0}", dailyCount.BecomeId);
        }
    }

    public BecomeDailyCount GetBecomeDailyCount(int becomeId)
    {
        if (m_becomeMap.ContainsKey(becomeId))
        {
            return m_becomeMap[becomeId];
        }
        NDebug.LogWarning("GetBecomeDailyCount ({0})== null", becomeId);
        return null;
    }

    [Obsolete("not use")]
    public void CheckInterval()
    {

    }

    public Become GetBecomeData(int becomeId)
    {
        for (int i = 0; i < m_becomeList.Count; i++)
        {
            var item = m_becomeList[i];
            if (item.BecomeId == becomeId)
            {
                return item;
            }
        }
        return null;
    }

    public NSysBecomeConfig GetBecomeConfig(int becomeId)
    {
        return NGlobal.SysconfigBecome[becomeId];
    }

    public bool IsOpening(int becomeId)
    {
        var config = GetBecomeConfig(becomeId);
        if (config != null)
            return config.IsOpen();

        return false;
    }

    #region NDataEmegentPackage
    /// <summary>
    /// When every emergent event today is over, this picks the first emergent event in tomorrow's
    /// config. Otherwise it takes the first of today's emergent events that is coming or open, in
    /// config order. It returns 0 if none qualifies.
    /// </summary>
    public int GetEmegentNextBecomeId()
    {
        NSysBecomeConfig nextBecome = null;
        // This is also true when today has no emergent events at all, so the search then moves to
        // tomorrow.
        if (IsEmegentAllOver())
        {
            var tomorrowBecomes = NGlobal.SysconfigBecome.GetTomorrowBecomeData();
            for (int i = 0; i < tomorrowBecomes.Count; ++i)
            {
                var becomeConfig = tomorrowBecomes[i];
                if (becomeConfig.IsEmegent)
                {
                    nextBecome = becomeConfig;
                    break;
                }
            }
        }
        else
        {
            var todayBecomes = NGlobal.SysconfigBecome.GetTodayBecomeData();
            for (int i = 0; i < todayBecomes.Count; ++i)
            {
                var becomeConfig = todayBecomes[i];
                if (becomeConfig.IsEmegent)
                {
                    if (becomeConfig.IsComing() || becomeConfig.IsOpen())
                    {
                        nextBecome = becomeConfig;
                        break;
                    }
                }
            }
        }

        if (nextBecome != null)
        {
            return nextBecome.ID;
        }

        return 0;
    }

    /// <summary>
    /// True when becomeId is an emergent event starting at the same hour and minute as the next
    /// emergent event.
    /// </summary>
    public bool IsFirstAdvance(int becomeId)
    {
        var nextBecome = GetBecomeConfig(GetEmegentNextBecomeId());
        var currBecome = GetBecomeConfig(becomeId);
        if (nextBecome != null && currBecome != null && currBecome.IsEmegent)
        {
            if (nextBecome.StartHourAndMin() == currBecome.StartHourAndMin())
                return true;
        }

        return false;
    }

    public bool IsEmegentAllOver()
    {
        bool isAllOver = true;
        var becomeDatas = GetListBecomeBySubType(BecomeSubType.BST_EMERGENT);
        for (int i = 0; i < becomeDatas.Count; i++)
        {
            var config = GetBecomeConfig(becomeDatas[i].BecomeId);
            // Expects a config to exist for every emergent id in today's list.
            if (!config.IsOver())
            {
                isAllOver = false;
                break;
            }
        }
        return isAllOver;
    }
    #endregion NDataEmegentPackage

    public int GetBecomeLeftCountById(int becomeId)
    {
        var becomeData = GetBecomeData(becomeId);
        if (becomeData != null)
        {
            // Remaining plays, e.g. DaliyCount 3 with 1 played gives 2; the result is not clamped.
            return becomeData.DaliyCount - GetBecomeDailyPlayedCount(becomeData.BecomeId);
        }
        // An id not in today's list reports 0 left, the same as an exhausted one.
        return 0;
    }

    public int GetBecomeTotalCountById(int becomeId)
    {
        var becomeData = GetBecomeData(becomeId);
        if (becomeData != null)
        {
            return becomeData.DaliyCount;
        }
        return 0;
    }

    public ArrayList GetBecomeDataBySubType(BecomeSubType type)
    {
        var becomeIds = new ArrayList();
        // Unlike GetBecomeIdsBySubType, this is fed Become objects rather than ids.
        return becomeIds.CopyFromEnumerator(GetListBecomeBySubType(type).GetEnumerator());
    }

    public ArrayList GetAllBecomeIds()
    {
        var allIds = new ArrayList();
        for (int i = 0; i < m_becomeList.Count; ++i )
        {
            allIds.Add(m_becomeList[i].BecomeId);
        }
        return allIds;
    }

    [NoToLua]
    public List<Become> GetListBecomeBySubType(BecomeSubType type)
    {
        List<Become> becomeIds = new List<Become>();
        for (int i = 0; i < m_becomeList.Count; i++)
        {
            if (m_becomeList[i].SubType == type)
            {
                becomeIds.Add(m_becomeList[i]);
            }
        }
        return becomeIds;
    }

    public ArrayList GetBecomeIdsBySubType(BecomeSubType type)
    {
        var becomeIds = new ArrayList();
        for (int i = 0; i < m_becomeList.Count; i++)
        {
            if (m_becomeList[i].SubType == type)
            {
                becomeIds.Add(m_becomeList[i].BecomeId);
            }
        }
        return becomeIds;
    }

    public ArrayList GetTomorrowBecomeIdsBySubType(BecomeSubType type)
    {
        var becomeIds = new ArrayList();
        for (int i = 0; i < m_tomorrowBecomeIds.Count; i++ )
        {
            var becomeConfig = GetBecomeConfig(m_tomorrowBecomeIds[i]);
            // Compares the config's int SubType with the enum cast to int; the lookup assumes
            // every tomorrow id has a config.
            if (becomeConfig.SubType == (int)type)
            {
                becomeIds.Add(m_tomorrowBecomeIds[i]);
            }
        }
        return becomeIds;
    }
}
