/*
 * Keeps the battle's master actor list and derives side and role lists from it. Add and Remove
 * change the master list only when membership changes, and then call Refresh. Refresh empties
 * every derived list and the barrier count, then classifies each actor again by type and side. The
 * summon placement also depends on the current game type flags. ClearDefence and ClearNeutral work
 * without Refresh: they replace the master list and clear only their own derived list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class NActorGroup
{
    /// <summary>
    /// Counts defending monsters of barrier type. It is rebuilt by Refresh and is not touched by
    /// ClearDefence.
    /// </summary>
    private int m_iActorBarrierCount;

    private List<NActor> m_pActorList = new List<NActor>();

    private List<NActor> m_pAttackList = new List<NActor>();
    private List<NActor> m_pDefenceList = new List<NActor>();

    private List<NActor> m_pAttackSummonList = new List<NActor>();
    private List<NActor> m_pDefenceSummonList = new List<NActor>();

    private List<NActor> m_pNeutralList = new List<NActor>();
    private List<NActor> m_pPropList = new List<NActor>();
    private List<NActor> m_pRingList = new List<NActor>();

    public NActorGroup()
    {
        m_pActorList.Clear();

        m_pAttackList.Clear();
        m_pDefenceList.Clear();

        m_pAttackSummonList.Clear();
        m_pDefenceSummonList.Clear();

        m_pNeutralList.Clear();
        m_pPropList.Clear();
        m_pRingList.Clear();
    }

    /// <summary>
    /// Uses the given list itself as the master list, with no copy. The derived lists stay empty
    /// until Refresh runs.
    /// </summary>
    public NActorGroup(List<NActor> pActorList)
    {
        m_pActorList = pActorList;

        m_pAttackList.Clear();
        m_pDefenceList.Clear();

        m_pAttackSummonList.Clear();
        m_pDefenceSummonList.Clear();

        m_pNeutralList.Clear();
        m_pPropList.Clear();
        m_pRingList.Clear();
    }

    #region Property
    public int ActorBarrierCount
    {
        get
        {
            return m_iActorBarrierCount;
        }
    }

    public List<NActor> ActorList
    {
        get
        {
            return m_pActorList;
        }
    }

    public List<NActor> AttackList
    {
        get
        {
            return m_pAttackList;
        }
    }

    public List<NActor> DefenceList
    {
        get
        {
            return m_pDefenceList;
        }
    }

    public List<NActor> AttackSummonList
    {
        get
        {
            return m_pAttackSummonList;
        }
    }


    public List<NActor> DefenceSummonList
    {
        get
        {
            return m_pDefenceSummonList;
        }
    }

    public List<NActor> NeutralList
    {
        get
        {
            return m_pNeutralList;
        }
    }

    public List<NActor> PropList
    {
        get
        {
            return m_pPropList;
        }
    }

    public List<NActor> RingList
    {
        get
        {
            return m_pRingList;
        }
    }
    #endregion

    ~NActorGroup()
    {

    }

    public bool HaveNeutral()
    {
        // Returns true as soon as any neutral actor is not dead, and false for an empty list.
        for (int i = 0; i < m_pNeutralList.Count; i++)
        {
            if (m_pNeutralList[i].CurState != EActorState.EAS_Dead)
            {
                return true;
            }
        }

        return false;
    }

    public void Add(NActor pActor)
    {
        if (!m_pActorList.Contains(pActor))
        {
            m_pActorList.Add(pActor);
            Refresh();
        }
    }

    public void ClearDefence()
    {
        // Builds a new master list without defenders, so a list taken earlier from ActorList still
        // holds them.
        m_pActorList = m_pActorList.Where(actor => actor.ActorSide != EActorSide.EAS_Defence).ToList();
        m_pDefenceList.Clear();
    }

    public void ClearNeutral()
    {
        m_pActorList = m_pActorList.Where(actor => actor.ActorSide != EActorSide.EAS_Neutral).ToList();
        m_pNeutralList.Clear();
    }

    public void Remove(NActor pActor)
    {
        if (m_pActorList.Contains(pActor))
        {
            m_pActorList.Remove(pActor);
            Refresh();
        }
    }

    // 根据基础信息刷新列表
    public void Refresh()
    {
        m_pAttackList.Clear();
        m_pDefenceList.Clear();

        m_pAttackSummonList.Clear();
        m_pDefenceSummonList.Clear();

        m_pNeutralList.Clear();
        m_pPropList.Clear();
        m_pRingList.Clear();

        m_iActorBarrierCount = 0;
        foreach (NActor actor in m_pActorList)
        {
            // Actor types not named below fall into no derived list.
            switch (actor.m_eType)
            {
                case EActorType.EAT_Prop:
                    m_pPropList.Add(actor);
                    break;
                case EActorType.EAT_Ring:
                    m_pRingList.Add(actor);
                    break;
                case EActorType.EAT_Hero:
                case EActorType.EAT_Monster:
                    if (actor.ActorSide == EActorSide.EAS_Attack)
                    {
                        m_pAttackList.Add(actor);
                    }
                    else if (actor.ActorSide == EActorSide.EAS_Defence)
                    {
                        m_pDefenceList.Add(actor);
                        NActorMonster nam = actor as NActorMonster;

                        // Defenders that are not monsters, such as heroes, never add to the
                        // barrier count.
                        if (nam != null && nam.SysMonsterInfo.Type == EMonsterType.EMT_Barrier)
                        {
                            m_iActorBarrierCount++;
                        }
                    }
                    else if (actor.ActorSide == EActorSide.EAS_Neutral)
                    {
                        // Neutral heroes are left out of the neutral list. Only monsters enter it.
                        NActorMonster nam = actor as NActorMonster;
                        if (nam != null)
                        {
                            m_pNeutralList.Add(actor);
                        }
                    }

                    break;
                case EActorType.EAT_Summon:
                    if (actor.ActorSide == EActorSide.EAS_Attack)
                    {
                        m_pAttackSummonList.Add(actor);
                    }
                    else if (actor.ActorSide == EActorSide.EAS_Defence)
                    {
                        // The HeroHearts flag is checked first, so with both flags set a defending
                        // summon joins DefenceList. With neither flag set, it is not listed.
                        if ((NGlobal.MBattleField.BattleFieldState.GameType & EGameType.EGT_HeroHearts) > 0)
                        {
                            m_pDefenceList.Add(actor);
                        }
                        else if ((NGlobal.MBattleField.BattleFieldState.GameType & EGameType.EGT_DefenceSummon) > 0)
                        {
                            m_pDefenceSummonList.Add(actor);
                        }
                    }
                    else
                    {
                        // This error comes from a summon on neither the attack nor the defence
                        // side, neutral ones included.
                        NDebug.LogError("NGlobal.MBattleField.BattleFieldState.GameType is wrong!");
                    }

                    break;
                case EActorType.EAT_Empty:
                    if (actor.ActorSide == EActorSide.EAS_Attack)
                    {
                        m_pAttackList.Add(actor);
                    }
                    else if (actor.ActorSide == EActorSide.EAS_Defence)
                    {
                        m_pDefenceList.Add(actor);
                    }
                    break;
            }
        }
    }
}
