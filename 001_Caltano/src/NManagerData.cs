/*
 * Gathers per-hero battle statistics: damage, healing and damage taken, each into an attack-side
 * or defence-side table keyed by actor instance ID. StatisticData picks the mode from the battle
 * field's game-type flags, walks the phase's actor list and passes each hero to HeroData. HeroData
 * drains every skill's running totals through SkillData into numbered buckets, then credits the
 * drained amounts to the Direct and Indirect buckets according to which hero is currently active.
 * Because SkillData resets each skill after reading it, repeated calls add only the amounts gained
 * since the previous call, and the tables keep growing until Init clears them.
 */
using System.Collections.Generic;
using UnityEngine;
public sealed class NManagerData
{
    /// <summary>
    /// Bucket keys used in each NStatisticData damage and cure dictionary: 0 to 4 hold the skill
    /// groups, 5 and 6 hold the Direct and Indirect credit that HeroData works out.
    /// </summary>
    public const int ASkillIndex = 0;
    public const int FSkillIndex = 1;
    public const int JSkillIndex = 2;
    public const int PSkillIndex = 3;
    public const int ISkillIndex = 4;
    public const int DirectIndex = 5;
    public const int IndirectIndex = 6;
    /// <summary>
    /// Keyed by Unity instance ID, so two copies of the same hero get separate entries. In PVE
    /// every hero lands here, whatever its side.
    /// </summary>
    Dictionary<int, NStatisticData> m_pAttackStatisticDataDict = new Dictionary<int, NStatisticData>();
    Dictionary<int, NStatisticData> m_pDefenceStatisticDataDict = new Dictionary<int, NStatisticData>();
    public Dictionary<int, NStatisticData> AttackStatisticDataDict
    {
        get
        {
            return m_pAttackStatisticDataDict;
        }
    }
    public Dictionary<int, NStatisticData> DefenceStatisticDataDict
    {
        get
        {
            return m_pDefenceStatisticDataDict;
        }
    }
    public void Init()
    {
        m_pAttackStatisticDataDict.Clear();
        m_pDefenceStatisticDataDict.Clear();
    }
    public void StatisticData()
    {
        // GameType is a flag set tested with bitwise AND. PVE is checked first, so a value
        // carrying both flags is treated as PVE.
        if ((NGlobal.MBattleField.BattleFieldState.GameType & EGameType.EGT_PVE) > 0)
        {
            StatisticDataPVE();
        }
        else if ((NGlobal.MBattleField.BattleFieldState.GameType & EGameType.EGT_PVP) > 0)
        {
            StatisticDataPVP();
        }
        else
        {
            NDebug.LogError("NGlobal.MBattleField.BattleFieldState.GameType is wrong!");
        }
    }
    void StatisticDataPVE()
    {
        List<NActor> pActorList = NGlobal.MPhase.ActorGroup.ActorList;
        for (int i = 0; i < pActorList.Count; i++)
        {
            if (pActorList[i] != null)
            {
                if (pActorList[i].m_eType == EActorType.EAT_Hero)
                {
                    HeroData(pActorList[i], ref m_pAttackStatisticDataDict);
                }
            }
            else
            {
                NDebug.LogError("pActorList {0} is null!", i);
            }
        }
    }
    /// <summary>
    /// Heroes whose side is neither Attack nor Defence are skipped without a log entry, and
    /// non-hero actors are ignored.
    /// </summary>
    void StatisticDataPVP()
    {
        List<NActor> pActorList = NGlobal.MPhase.ActorGroup.ActorList;
        for (int i = 0; i < pActorList.Count; i++)
        {
            if (pActorList[i] != null)
            {
                if (pActorList[i].m_eType == EActorType.EAT_Hero)
                {
                    if (pActorList[i].ActorSide == EActorSide.EAS_Attack)
                    {
                        HeroData(pActorList[i], ref m_pAttackStatisticDataDict);
                    }
                    else if (pActorList[i].ActorSide == EActorSide.EAS_Defence)
                    {
                        HeroData(pActorList[i], ref m_pDefenceStatisticDataDict);
                    }
                }
            }
            else
            {
                NDebug.LogError("pActorList {0} is null!", i);
            }
        }
    }
    /// <summary>
    /// The entry is created on first sight from the actor's current ID, star, quality, level and
    /// element, and is never refreshed afterwards. Each SkillData call also returns that call's
    /// drained damage and cure through the ref locals, which feed the Direct and Indirect sums
    /// below.
    /// </summary>
    void HeroData(NActor pActor, ref Dictionary<int, NStatisticData> pDataDict)
    {
        int iKey = pActor.GetInstanceID();
        if (!pDataDict.ContainsKey(iKey))
        {
            pDataDict.Add(iKey, new NStatisticData(pActor.ActorInfo.ID, pActor.Star, pActor.Quality, pActor.Level, pActor.ActorInfo.ElementName, EActorType.EAT_Hero));
        }
        float diect = 0f;
        float directCure = 0f;
        // Skill slots 1 to 4 are summed together into the A bucket; any missing slot adds nothing.
        SkillData(pActor.SADict, new int[] { 1, 2, 3, 4 }, ASkillIndex, ref  pDataDict[iKey].DamageDataDict, ref pDataDict[iKey].CureDataDict, ref  diect, ref  directCure);
        float feat = 0f;
        float featCure = 0f;
        SkillData(pActor.SADict, new int[] { 10 }, FSkillIndex, ref  pDataDict[iKey].DamageDataDict, ref pDataDict[iKey].CureDataDict, ref  feat, ref  featCure);
        float jump = 0f;
        float jumpCure = 0f;
        SkillData(pActor.SADict, new int[] { 20 }, JSkillIndex, ref  pDataDict[iKey].DamageDataDict, ref pDataDict[iKey].CureDataDict, ref  jump, ref  jumpCure);
        float passive = 0f;
        float passiveCure = 0f;
        float passive2 = 0f;
        float passive2Cure = 0f;
        // Slots 31 and 32 both add to the P bucket, but they are drained into separate locals
        // because later only one of them counts toward Direct, depending on whether this hero is
        // active.
        SkillData(pActor.SADict, new int[] { 31 }, PSkillIndex, ref  pDataDict[iKey].DamageDataDict, ref pDataDict[iKey].CureDataDict, ref  passive, ref  passiveCure);
        SkillData(pActor.SADict, new int[] { 32 }, PSkillIndex, ref  pDataDict[iKey].DamageDataDict, ref pDataDict[iKey].CureDataDict, ref  passive2, ref  passive2Cure);
        float indirect = 0f;
        float indirectCure = 0f;
        SkillData(pActor.SADict, new int[] { 40 }, ISkillIndex, ref  pDataDict[iKey].DamageDataDict, ref pDataDict[iKey].CureDataDict, ref  indirect, ref  indirectCure);
        // The whole dictionary reference is assigned, not merged, so the entry shows the actor's
        // current counts.
        pDataDict[iKey].SkillCountDict = pActor.SkillCountDict;

        // Guarantees the Direct keys exist, so the += below cannot fail even when no hero is
        // active and nothing is added.
        if (!pDataDict[iKey].DamageDataDict.ContainsKey(DirectIndex))
        {
            pDataDict[iKey].DamageDataDict.Add(DirectIndex, 0);
        }
        if (!pDataDict[iKey].CureDataDict.ContainsKey(DirectIndex))
        {
            pDataDict[iKey].CureDataDict.Add(DirectIndex, 0);
        }
        // With no active hero, or an active actor that is not a hero, the drained amounts stay
        // only in their skill buckets and Direct gets nothing.
        if (NGlobal.MPhase.ActiveActor != null && NGlobal.MPhase.ActiveActor.m_eType == EActorType.EAT_Hero)
        {
            int keyIndex = NGlobal.MPhase.ActiveActor.GetInstanceID();
            if (iKey == keyIndex)
            {
                pDataDict[iKey].DamageDataDict[DirectIndex] += diect + jump + passive2 + indirect;
                pDataDict[iKey].CureDataDict[DirectIndex] += directCure + jumpCure + passive2Cure + indirectCure;
            }
            else
            {
                // Example for a teammate of the active hero that drained feat 100 and passive 20
                // this call: its own Direct rises by 120, and the active hero's Indirect rises by
                // 100. Enemies of the active hero get only the Direct part.
                pDataDict[iKey].DamageDataDict[DirectIndex] += feat + passive;
                pDataDict[iKey].CureDataDict[DirectIndex] += featCure + passiveCure;

                if (pActor.ActorSide == NGlobal.MPhase.ActiveActor.ActorSide)
                {
                    // The active hero may not have passed through HeroData yet in this walk, so
                    // its entry is created here to receive the Indirect credit.
                    if (!pDataDict.ContainsKey(keyIndex))
                    {
                        pDataDict.Add(keyIndex, new NStatisticData(NGlobal.MPhase.ActiveActor.ActorInfo.ID, NGlobal.MPhase.ActiveActor.Star, NGlobal.MPhase.ActiveActor.Quality, NGlobal.MPhase.ActiveActor.Level, NGlobal.MPhase.ActiveActor.ActorInfo.ElementName, EActorType.EAT_Hero));
                    }
                    if (!pDataDict[keyIndex].DamageDataDict.ContainsKey(IndirectIndex))
                    {
                        pDataDict[keyIndex].DamageDataDict.Add(IndirectIndex, 0);
                    }
                    if (!pDataDict[keyIndex].CureDataDict.ContainsKey(IndirectIndex))
                    {
                        pDataDict[keyIndex].CureDataDict.Add(IndirectIndex, 0);
                    }
                    pDataDict[keyIndex].DamageDataDict[IndirectIndex] += feat;
                    pDataDict[keyIndex].CureDataDict[IndirectIndex] += featCure;
                }
            }
        }
        // Overwritten rather than summed, because the actor already keeps its own running total.
        pDataDict[iKey].BearDamage = pActor.BearDamage;
    }
    /// <summary>
    /// Handles monsters: each skill key in SADict becomes its own bucket. All entries are then
    /// regrouped by ActorID, and the caller's dictionary is replaced through ref. When two entries
    /// share an ActorID, the first entry object absorbs the others through NStatisticData.Add.
    /// </summary>
    void MonsterData(NActor pActor, ref Dictionary<int, NStatisticData> pDataDict)
    {
        int iKey = pActor.GetInstanceID();
        if (!pDataDict.ContainsKey(iKey))
        {
            pDataDict.Add(iKey, new NStatisticData(pActor.ActorInfo.ID, pActor.Star, pActor.Quality, pActor.Level, pActor.ActorInfo.ElementName, EActorType.EAT_Monster));
        }
        float diect = 0f;
        float directCure = 0f;
        foreach (KeyValuePair<int, NSkillAssemble> kvp in pActor.SADict)
        {
            SkillData(pActor.SADict, new int[] { kvp.Key }, kvp.Key, ref  pDataDict[iKey].DamageDataDict, ref pDataDict[iKey].CureDataDict, ref  diect, ref  directCure);
        }
        pDataDict[iKey].BearDamage = pActor.BearDamage;
        Dictionary<int, NStatisticData> pNewDataDict = new Dictionary<int, NStatisticData>();
        foreach (KeyValuePair<int, NStatisticData> kvp in pDataDict)
        {
            if (!pNewDataDict.ContainsKey(kvp.Value.ActorID))
            {
                pNewDataDict.Add(kvp.Value.ActorID, kvp.Value);
            }
            else
            {
                pNewDataDict[kvp.Value.ActorID].Add(kvp.Value);
            }
        }
        pDataDict = pNewDataDict;
    }
    /// <summary>
    /// Creates the bucket keys if they are absent, then zeroes the out totals. It sums Damage and
    /// Cure over the listed slots that exist and are not null, resetting each one it reads, and
    /// adds the sums to the bucket. Example: slots 1 and 3 hold 50 and 30 damage and slots 2 and 4
    /// are absent, so fDamage is 80 and bucket 0 grows by 80.
    /// </summary>
    void SkillData(Dictionary<int, NSkillAssemble> pSADict, int[] pIndexs, int iIndex, ref Dictionary<int, float> pDamageDict, ref Dictionary<int, float> pCureDict, ref float fDamage, ref float fCure)
    {
        if (!pDamageDict.ContainsKey(iIndex))
        {
            pDamageDict.Add(iIndex, 0);
        }
        if (!pCureDict.ContainsKey(iIndex))
        {
            pCureDict.Add(iIndex, 0);
        }

        fDamage = 0;
        fCure = 0;
        for (int i = 0; i < pIndexs.Length; i++)
        {
            if (pSADict.ContainsKey(pIndexs[i]) && pSADict[pIndexs[i]] != null)
            {
                fDamage += pSADict[pIndexs[i]].Damage;
                fCure += pSADict[pIndexs[i]].Cure;
                pSADict[pIndexs[i]].ResetData();
            }
        }
        pDamageDict[iIndex] += fDamage;
        pCureDict[iIndex] += fCure;
    }
}
