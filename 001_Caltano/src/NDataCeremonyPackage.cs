/*
 * Keeps the player's ceremony progress on the client: one counter per ceremony type and the set of
 * ceremony ids whose reward has been claimed. Server CeremonyState records are loaded through
 * InitCeremony or InitCeremonys. Id-based lookups resolve the ceremony's type through
 * NGlobal.SysCeremonyList, so ids that share a type read and write the same counter.
 */
using System;
using com.norbelio.common.proto.client;
using System.Collections.Generic;

/// <summary>
/// 典礼数据
/// </summary>
public class NDataCeremonyPackage : NDataPackage
{
    /// <summary>
    /// 玩家典礼状态
    /// </summary>
    private Dictionary<int, int> m_ceremonyStateMap = new Dictionary<int, int>();
    /// <summary>
    /// 典礼领取记录
    /// </summary>
    private Dictionary<int, bool> m_ceremonyAwardMap = new Dictionary<int, bool>();

    public int CeremonyLastTime
    {
        get;
        set;
    }

    /// <summary>
    /// Adds each reward id in the record to the claimed set, then overwrites the counter for the
    /// record's ActivityType with its State; nothing is ever removed from the claimed set, so
    /// earlier claims stay recorded.
    /// </summary>
    public void InitCeremony(CeremonyState state)
    {
        for (int i = 0; i < state.RewardCeremonyIdsCount; i++)
        {
            int id = state.GetRewardCeremonyIds(i);
            SetCeremonyAward(id);
        }
        SetCeremonyStateByType((int)state.ActivityType, state.State);
    }

    /// <summary>
    /// Applies InitCeremony to each record in order, so when two records share an ActivityType the
    /// later one's State wins.
    /// </summary>
    [NoToLua]
    public void InitCeremonys(IList<CeremonyState> states)
    {
        for (int i = 0; i < states.Count; i++)
        {
            InitCeremony(states[i]);
        }
    }

    /// <summary>
    /// True once the id has been recorded; the claimed map is used as a set, so only the presence
    /// of a key matters.
    /// </summary>
    public bool GetCeremonyAward(int sysCeremonyId)
    {
        return m_ceremonyAwardMap.ContainsKey(sysCeremonyId);
    }

    public void SetCeremonyAward(int sysCeremonyId)
    {
        if (!m_ceremonyAwardMap.ContainsKey(sysCeremonyId))
        {
            m_ceremonyAwardMap.Add(sysCeremonyId, true);
        }
    }

    /// <summary>
    /// Turns the id into its ceremony type first; when the lookup yields null it logs an error and
    /// returns 0, the same value as a type that has no counter yet.
    /// </summary>
    public int GetCeremonyState(int sysCeremonyId)
    {
        NSysCeremony ceremony = NGlobal.SysCeremonyList[sysCeremonyId];
        if (ceremony == null)
        {
            NDebug.LogError("CeremonyId : {0} not find!", sysCeremonyId);
            return 0;
        }
        return GetCeremonyStateByType(ceremony.Type);
    }

    public int GetCeremonyStateByType(int type)
    {
        if (m_ceremonyStateMap.ContainsKey(type))
        {
            return m_ceremonyStateMap[type];
        }
        return 0;
    }

    public bool SetCeremonyState(int sysCeremonyId, int state)
    {
        NSysCeremony ceremony = NGlobal.SysCeremonyList[sysCeremonyId];
        if (ceremony == null)
        {
            NDebug.LogError("CeremonyId : {0} not find!", sysCeremonyId);
            return false;
        }
        return SetCeremonyStateByType(ceremony.Type, state);
    }

    /// <summary>
    /// Inserts the counter for a new type or overwrites an existing one, and returns true in every
    /// case.
    /// </summary>
    public bool SetCeremonyStateByType(int ceremonyType, int state)
    {
        if (m_ceremonyStateMap.ContainsKey(ceremonyType))
        {
            m_ceremonyStateMap[ceremonyType] = state;
        }
        else
        {
            m_ceremonyStateMap.Add(ceremonyType, state);
        }
        return true;
    }

    /// <summary>
    /// Adds count to the current counter, which starts from 0 for a type not seen yet; for example,
    /// a counter of 2 with the default count of 1 becomes 3.
    /// </summary>
    public void DoCeremony(ActivityType ceremonyType, int count = 1)
    {
        int stateValue = GetCeremonyStateByType((int)ceremonyType);
        int newStateValue = stateValue + count;
        SetCeremonyStateByType((int)ceremonyType, newStateValue);
    }

    /// <summary>
    /// Counts distinct claimed ids, because SetCeremonyAward skips duplicates.
    /// </summary>
    public int GetRewardCount()
    {
        return m_ceremonyAwardMap.Count;
    }
}
