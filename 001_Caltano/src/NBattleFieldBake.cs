/*
 * Preloads the models, effects and audio a battle phase needs, then spawns that phase's actors
 * from the preloaded pool. Init picks the PVE or PVP coroutine from the GameType flags, and
 * NextPhase runs the PVE one again for later phases. Each coroutine collects a model count per
 * prefab plus effect, audio and summon names from heroes, monsters, scene actors, props, summons,
 * battlefield state and talents. PreBakeOptimize then diffs these against the previous phase,
 * culls what is no longer needed and keeps only the additions. The additions are baked while the
 * coroutine polls the counters, and once they match it places actors with BakeActor, sets
 * FinishBake and invokes DGFinishBake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public sealed class NBattleFieldBake : MonoBehaviour
{
    /// <summary>
    /// False while a prebake coroutine is running; set to true only after every actor of the phase
    /// has been spawned, just before DGFinishBake is invoked.
    /// </summary>
    private bool m_bFinishBake;

    /// <summary>
    /// Called once at the end of each completed PreBakePVE or PreBakePVP run; it may be left null.
    /// </summary>
    public NoParaDelegate DGFinishBake;

    /// <summary>
    /// Total items of the current bake: model instances to add plus new effect names. Each prebake
    /// overwrites it, and it is 0 when the diff finds nothing new to load.
    /// </summary>
    private int m_iSumBake = 1;
    /// <summary>
    /// Reset to 0 by BakeModel and raised once per model instance that is fully initialised; the
    /// prebake coroutines wait until it equals m_iSumModelBake.
    /// </summary>
    private int m_iCurModelBake;
    /// <summary>
    /// Sum of the per-prefab instance counts left after the diff, so only newly needed instances
    /// count.
    /// </summary>
    private int m_iSumModelBake;
    /// <summary>
    /// Number of effect names left after the diff; it is compared with the effect manager's own
    /// counter.
    /// </summary>
    private int m_iSumEffectBake;

    /// <summary>
    /// Running counter used as each actor's InstanceID. Only Init resets it, so IDs stay distinct
    /// across all phases of one battle.
    /// </summary>
    private int m_iActorIndex;

    #region PreBakePhaseData

    /// <summary>
    /// Baseline for the model diff: prefab name mapped to the instance count the last optimised set
    /// required.
    /// </summary>
    private Dictionary<string, int> m_pLastModelDict = new Dictionary<string, int>();
    /// <summary>
    /// Baseline for the effect diff. It keeps duplicate names, because effects are collected
    /// without deduplication.
    /// </summary>
    private List<string> m_pLastEffectList = new List<string>();
    private List<string> m_pLastAudioList = new List<string>();

    /// <summary>
    /// Pool of baked model instances per prefab name. BakeSingleModel fills it, BakeActor takes
    /// inactive entries, and CullModel destroys entries from the end of each list.
    /// </summary>
    private Dictionary<string, List<NModel>> m_pBakeModelDict = new Dictionary<
        string,
        List<NModel>
    >();

    #endregion

    #region DATA

#pragma warning disable 0108, 0109

    /// <summary>
    /// Progress counter for model baking, for comparison with SumBake.
    /// </summary>
    public int CurModelBake
    {
        get { return m_iCurModelBake; }
    }

    public int CurEffectBake
    {
        // Read from the effect manager, which counts baked effects itself.
        get { return NGlobal.MEffect.CurEffectBake; }
    }

    public int SumBake
    {
        get { return m_iSumBake; }
    }

    public bool FinishBake
    {
        get { return m_bFinishBake; }
    }

    #endregion

    #region Signal

    /// <summary>
    /// Clears all diff baselines and working sets, so the first prebake treats every resource as
    /// new. It starts a coroutine and returns at once; completion is signalled through FinishBake
    /// and DGFinishBake.
    /// </summary>
    public void Init()
    {
        m_pLastModelDict.Clear();
        m_pLastEffectList.Clear();
        m_pLastAudioList.Clear();
        pCurModelDict.Clear();
        pCurEffectList.Clear();
        pCurAudioList.Clear();
        pSummonIDList.Clear();
        pTempSummonIDList.Clear();

        m_iActorIndex = 0;
        // GameType is a bit set. PVE is tested first, so a value carrying both bits takes the PVE
        // path.
        if ((NGlobal.MBattleField.BattleFieldState.GameType & EBattleFieldType.PVE) > 0)
        {
            StartCoroutine(PreBakePVE(true));
        }
        else if ((NGlobal.MBattleField.BattleFieldState.GameType & EBattleFieldType.PVP) > 0)
        {
            StartCoroutine(PreBakePVP());
        }
        else
        {
            NDebug.LogError("NGlobal.MBattleField.BattleFieldState.GameType is wrong!");
        }
    }

    /// <summary>
    /// Meant to be yielded on by the caller. For PVE it reruns the prebake with bFirst false,
    /// keeping heroes and scene actors and rebuilding monsters and props. For PVP it finishes at
    /// once without baking anything.
    /// </summary>
    public IEnumerator NextPhase()
    {
        if ((NGlobal.MBattleField.BattleFieldState.GameType & EBattleFieldType.PVE) > 0)
        {
            yield return StartCoroutine(PreBakePVE(false));
        }
        else if ((NGlobal.MBattleField.BattleFieldState.GameType & EBattleFieldType.PVP) > 0)
        {
            yield return true;
        }
        else
        {
            NDebug.LogError("NGlobal.MBattleField.BattleFieldState.GameType is wrong!");
            yield return true;
        }
    }

    /// <summary>
    /// Diffs against empty sets, so everything in the last model, effect and audio sets is culled
    /// and the baselines become empty. Example: a baseline of {"A":3} destroys three pooled "A"
    /// models.
    /// </summary>
    public void Unload()
    {
        Dictionary<string, int> pTempModelDict = new Dictionary<string, int>();
        List<string> pTempEffectList = new List<string>();
        List<string> pTempAudioList = new List<string>();

        PreBakeOptimize(ref pTempModelDict, ref pTempEffectList, ref pTempAudioList);
    }

    /// <summary>
    /// Makes the given sets the new baselines and culls everything the old baselines held beyond
    /// them. The computed additions are not baked, and the caller's collections are not modified.
    /// </summary>
    public void Unload(
        Dictionary<string, int> curModelDict,
        List<string> curEffectList,
        List<string> curAudioList
    )
    {
        PreBakeOptimize(ref curModelDict, ref curEffectList, ref curAudioList);
    }

    /// <summary>
    /// Spawns one summon at the local origin of m_pCharacter. It relies on the pool holding free
    /// models that PreBakeSummon reserved, SummonCount per listed summon. It returns null when the
    /// summon ID has no info entry.
    /// </summary>
    public NActor BakeSummon(int iActorID, EActorSide eActorSide)
    {
        NSummonInfo pActorInfo = NGlobal.SummonInfoList[iActorID];
        if (pActorInfo == null)
        {
            NDebug.LogError("Can not find NActorInfo {0}", iActorID);
            return null;
        }
        NActor pActor = BakeActor(
            pActorInfo,
            eActorSide,
            NConstValue.Summon,
            Vector3.zero,
            m_pCharacter
        );
        // Attack actors get an "A_" prefix and defence actors a "D_" prefix; any other side keeps
        // the plain element name.
        if (eActorSide == EActorSide.EAS_Attack)
        {
            pActor.gameObject.name = "A_" + pActor.gameObject.name + "_" + iActorID;
        }
        else if (eActorSide == EActorSide.EAS_Defence)
        {
            pActor.gameObject.name = "D_" + pActor.gameObject.name + "_" + iActorID;
        }

        NGlobal.MPhase.ActorGroup.Add(pActor);
        return pActor;
    }

    #endregion

    #region NextPhase

    /// <summary>
    /// The order matters. PreBakeSummon must run after the hero, monster and prop collectors,
    /// because they fill pSummonIDList. The diff must run before the totals are computed. Heroes
    /// and the scene are placed only on the first phase, and monsters and props are spawned only
    /// after effects finish.
    /// </summary>
    IEnumerator PreBakePVE(bool bFirst)
    {
        // The working sets are fields reused every phase; only the baselines inside
        // PreBakeOptimize carry state from one phase to the next.
        pCurModelDict.Clear();
        pCurEffectList.Clear();
        pCurAudioList.Clear();
        pSummonIDList.Clear();
        PreBakeHero(
            NGlobal.MBattleField.BattleFieldState.CurAttackIDs,
            ref pCurModelDict,
            ref pCurEffectList,
            ref pCurAudioList,
            ref pSummonIDList
        );
        PreBakeMonster(ref pCurModelDict, ref pCurEffectList, ref pCurAudioList, ref pSummonIDList);
        // Scene actors add only effects and audio. Their summon IDs go to a scratch list, and they
        // add no model count because BakeScene uses the NActorScene objects already assigned in
        // the inspector.
        PreBakeScene(ref pCurEffectList, ref pCurAudioList);
        PreBakeProp(ref pCurModelDict, ref pCurEffectList, ref pCurAudioList, ref pSummonIDList);
        // Summons found while collecting summons are written to pTempSummonIDList and discarded,
        // so only one level of summons is baked.
        PreBakeSummon(pSummonIDList, ref pCurModelDict, ref pCurEffectList, ref pCurAudioList);
        NGlobal.MBattleField.BattleFieldState.PreBake(
            ref pCurModelDict,
            ref pCurEffectList,
            ref pCurAudioList
        );
        NGlobal
            .MBattleField
            .BattleFieldState
            .BattleFieldStateConfig
            .PreBakeTalents(ref pCurEffectList, ref pCurAudioList);
        // From here on pCurModelDict holds only the instances to add per prefab, and the effect
        // and audio lists hold only names missing from the previous phase. Removed resources have
        // already been culled.
        PreBakeOptimize(ref pCurModelDict, ref pCurEffectList, ref pCurAudioList);
        // Example: the previous phase needed {"Goblin":2} and this one needs {"Goblin":5,"Orc":1}.
        // The diff leaves {"Goblin":3,"Orc":1}, so m_iSumModelBake is 4.
        m_iSumModelBake = pCurModelDict.Values.Sum();
        m_iSumEffectBake = pCurEffectList.Count;
        m_iSumBake = m_iSumModelBake + m_iSumEffectBake;
        m_bFinishBake = false;
        // Model baking runs as its own coroutine and reports through m_iCurModelBake, while effect
        // and audio loading are started alongside it.
        StartCoroutine(BakeModel(pCurModelDict));
        NGlobal.MEffect.BakeEffect(pCurEffectList.ToArray());
        NGlobal.MAudio.BakeAudio(pCurAudioList.ToArray());
        // Checked once per frame. A prefab that fails to load still adds its full count in
        // BakeSingleModel, so this wait can end.
        while (m_iCurModelBake != m_iSumModelBake)
        {
            yield return null;
        }
        // Only the first PVE phase creates heroes and registers scene actors; later phases reuse
        // them.
        if (bFirst)
        {
            // Holds one entry per stance index. Vector3.zero marks an empty slot, and BakeHero
            // treats it as "use the default position". Example: indexes [2, EmptyActorID] give
            // [AttackPos[2], zero].
            List<Vector3> stancePos = new List<Vector3>();
            if (
                NGlobal.MBattleField.BattleFieldState.CurAttackStanceIndexs != null
                && NGlobal.MBattleField.BattleFieldState.CurAttackStanceIndexs.Length > 0
            )
            {
                for (
                    int i = 0;
                    i < NGlobal.MBattleField.BattleFieldState.CurAttackStanceIndexs.Length;
                    i++
                )
                {
                    int index = NGlobal.MBattleField.BattleFieldState.CurAttackStanceIndexs[i];
                    if (index == NConstValue.EmptyActorID)
                    {
                        stancePos.Add(Vector3.zero);
                    }
                    else
                    {
                        stancePos.Add(NGlobal.MGame.AttackPos[index]);
                    }
                }
            }
            BakeHero(
                NGlobal.MBattleField.BattleFieldState.CurAttackIDs,
                NGlobal.ParameterInfo.AttackPoss,
                EActorSide.EAS_Attack,
                stancePos.ToArray()
            );
            BakeScene();
        }
        // Monsters and props are spawned only after every new effect has been reported as baked.
        while (m_iSumEffectBake != NGlobal.MEffect.CurEffectBake)
        {
            yield return null;
        }
        // BakeMonster first clears the previous defence actors from the group.
        BakeMonster();
        BakeProp();
        m_bFinishBake = true;
        if (DGFinishBake != null)
        {
            DGFinishBake();
        }
    }

    /// <summary>
    /// Same pipeline as PVE, with heroes on both sides and no props. Both sides are placed on every
    /// run, and monsters are spawned as neutral.
    /// </summary>
    IEnumerator PreBakePVP()
    {
        pCurModelDict.Clear();
        pCurEffectList.Clear();
        pCurAudioList.Clear();
        pSummonIDList.Clear();
        // Attack IDs come first, which is the layout PreBakeHero assumes when it picks attack or
        // defence card info by index.
        int[] pHeroIDs = NExtension.CombineArray<int>(
            NGlobal.MBattleField.BattleFieldState.CurAttackIDs,
            NGlobal.MBattleField.BattleFieldState.CurDefenceIDs
        );
        PreBakeHero(
            pHeroIDs,
            ref pCurModelDict,
            ref pCurEffectList,
            ref pCurAudioList,
            ref pSummonIDList
        );
        PreBakeMonster(ref pCurModelDict, ref pCurEffectList, ref pCurAudioList, ref pSummonIDList);
        PreBakeScene(ref pCurEffectList, ref pCurAudioList);
        PreBakeSummon(pSummonIDList, ref pCurModelDict, ref pCurEffectList, ref pCurAudioList);
        NGlobal.MBattleField.BattleFieldState.PreBake(
            ref pCurModelDict,
            ref pCurEffectList,
            ref pCurAudioList
        );
        NGlobal
            .MBattleField
            .BattleFieldState
            .BattleFieldStateConfig
            .PreBakeTalents(ref pCurEffectList, ref pCurAudioList);
        PreBakeOptimize(ref pCurModelDict, ref pCurEffectList, ref pCurAudioList);
        m_iSumModelBake = pCurModelDict.Values.Sum();
        m_iSumEffectBake = pCurEffectList.Count;
        m_iSumBake = m_iSumModelBake + m_iSumEffectBake;
        m_bFinishBake = false;
        StartCoroutine(BakeModel(pCurModelDict));
        NGlobal.MEffect.BakeEffect(pCurEffectList.ToArray());
        NGlobal.MAudio.BakeAudio(pCurAudioList.ToArray());
        while (m_iCurModelBake != m_iSumModelBake)
        {
            yield return null;
        }

        List<Vector3> stancePos = new List<Vector3>();
        if (
            NGlobal.MBattleField.BattleFieldState.CurAttackStanceIndexs != null
            && NGlobal.MBattleField.BattleFieldState.CurAttackStanceIndexs.Length > 0
        )
        {
            for (
                int i = 0;
                i < NGlobal.MBattleField.BattleFieldState.CurAttackStanceIndexs.Length;
                i++
            )
            {
                int index = NGlobal.MBattleField.BattleFieldState.CurAttackStanceIndexs[i];
                if (index == NConstValue.EmptyActorID)
                {
                    stancePos.Add(Vector3.zero);
                }
                else
                {
                    stancePos.Add(NGlobal.MGame.AttackPos[index]);
                }
            }
        }
        BakeHero(
            NGlobal.MBattleField.BattleFieldState.CurAttackIDs,
            NGlobal.ParameterInfo.AttackPoss,
            EActorSide.EAS_Attack,
            stancePos.ToArray()
        );
        // The list is reused for the defence side; defence stances read DefencePos instead of
        // AttackPos.
        stancePos.Clear();
        if (
            NGlobal.MBattleField.BattleFieldState.CurDefenceStanceIndexs != null
            && NGlobal.MBattleField.BattleFieldState.CurDefenceStanceIndexs.Length > 0
        )
        {
            for (
                int i = 0;
                i < NGlobal.MBattleField.BattleFieldState.CurDefenceStanceIndexs.Length;
                i++
            )
            {
                int index = NGlobal.MBattleField.BattleFieldState.CurDefenceStanceIndexs[i];
                if (index == NConstValue.EmptyActorID)
                {
                    stancePos.Add(Vector3.zero);
                }
                else
                {
                    stancePos.Add(NGlobal.MGame.DefencePos[index]);
                }
            }
        }
        BakeHero(
            NGlobal.MBattleField.BattleFieldState.CurDefenceIDs,
            NGlobal.ParameterInfo.DefencePoss,
            EActorSide.EAS_Defence,
            stancePos.ToArray()
        );
        BakeScene();
        // Waits each frame until every new effect has been baked before spawning the neutral
        // monsters.
        while (NGlobal.MEffect.CurEffectBake != m_iSumEffectBake)
        {
            yield return null;
        }
        BakeNeutralMonster();
        m_bFinishBake = true;
        if (DGFinishBake != null)
        {
            DGFinishBake();
        }
    }

    /// <summary>
    /// Counts one model instance for each non-empty hero slot and sets its skill flags from card
    /// quality. Slots are indexed by position, so empty IDs still advance i and the info lists must
    /// line up slot for slot. Indexes below CurAttackInfoList.Count read attack cards, and the rest
    /// read defence cards at i minus that count.
    /// </summary>
    void PreBakeHero(
        int[] pHeroIDs,
        ref Dictionary<string, int> curModelDict,
        ref List<string> curEffectList,
        ref List<string> curAudioList,
        ref List<int> summonIDList
    )
    {
        for (int i = 0; i < pHeroIDs.Length; i++)
        {
            if (pHeroIDs[i] == NConstValue.EmptyActorID)
            {
                continue;
            }
            NHeroInfo pActorInfo = NGlobal.HeroInfoList[pHeroIDs[i]];
            if (pActorInfo == null)
            {
                NDebug.LogError("Can not find NActorInfo {0}", pHeroIDs[i]);
                continue;
            }
            if (!curModelDict.ContainsKey(pActorInfo.ModelPrefab))
            {
                curModelDict.Add(pActorInfo.ModelPrefab, 0);
            }
            // Counts per occurrence: two slots using the same prefab require two instances.
            curModelDict[pActorInfo.ModelPrefab]++;
            com.norbelio.common.proto.client.OwnedCardInfo tOwnedCardInfo = null;
            int iTempIndex = NGlobal.MBattleField.BattleFieldState.CurAttackInfoList.Count;
            if (i < iTempIndex)
            {
                tOwnedCardInfo = NGlobal.MBattleField.BattleFieldState.CurAttackInfoList[i];
            }
            else
            {
                tOwnedCardInfo = NGlobal.MBattleField.BattleFieldState.CurDefenceInfoList[
                    i - iTempIndex
                ];
            }
            // The thresholds stack: quality 35 enables the F and J skills but not P. The flags are
            // written into the shared NHeroInfo from HeroInfoList, so later readers of that ID see
            // them.
            pActorInfo.ActiveFSkill = tOwnedCardInfo.Quality >= 20 ? true : false;
            pActorInfo.ActiveJSkill = tOwnedCardInfo.Quality >= 30 ? true : false;
            pActorInfo.ActivePSkill = tOwnedCardInfo.Quality >= 40 ? true : false;
            PreBakeActorInfo(pActorInfo, ref curEffectList, ref curAudioList, ref summonIDList);
        }
    }

    /// <summary>
    /// A null MonsterIDs array means the phase has no monsters. A missing info entry ends the whole
    /// method, so monsters after it in the array are not counted.
    /// </summary>
    void PreBakeMonster(
        ref Dictionary<string, int> curModelDict,
        ref List<string> curEffectList,
        ref List<string> curAudioList,
        ref List<int> summonIDList
    )
    {
        NSysPhaseInfo pSysPhaseInfo = NGlobal.MBattleField.SysPhaseInfo;
        if (pSysPhaseInfo.MonsterIDs == null)
        {
            return;
        }
        for (int i = 0; i < pSysPhaseInfo.MonsterIDs.Length; i++)
        {
            int iActorID = pSysPhaseInfo.MonsterIDs[i];
            if (iActorID == NConstValue.EmptyActorID)
            {
                continue;
            }

            NMonsterInfo pActorInfo = NGlobal.MonsterInfoList[iActorID];
            if (pActorInfo == null)
            {
                NDebug.LogError(
                    "Can not find NMonsterInfo {0} in NGlobal.MonsterInfoList",
                    (iActorID)
                );
                return;
            }
            if (!curModelDict.ContainsKey(pActorInfo.ModelPrefab))
            {
                curModelDict.Add(pActorInfo.ModelPrefab, 0);
            }
            curModelDict[pActorInfo.ModelPrefab]++;
            PreBakeActorInfo(pActorInfo, ref curEffectList, ref curAudioList, ref summonIDList);
        }
    }

    /// <summary>
    /// Collects effects and audio from every scene ID. Unknown IDs are logged and skipped.
    /// </summary>
    void PreBakeScene(ref List<string> curEffectList, ref List<string> curAudioList)
    {
        NSysPhaseInfo pSysPhaseInfo = NGlobal.MBattleField.SysPhaseInfo;
        // A scratch list that swallows the summon IDs of scene actors so PreBakeSummon never bakes
        // them.
        pTempSummonIDList.Clear();
        for (int i = 0; i < pSysPhaseInfo.SceneIDs.Length; i++)
        {
            NMonsterInfo pActorInfo = NGlobal.MonsterInfoList[pSysPhaseInfo.SceneIDs[i]];
            if (pActorInfo == null)
            {
                NDebug.LogError(
                    "Can not find NMonsterInfo {0} in NGlobal.MonsterInfoList",
                    (pSysPhaseInfo.SceneIDs[i])
                );
                continue;
            }
            PreBakeActorInfo(pActorInfo, ref curEffectList, ref curAudioList, ref pTempSummonIDList);
        }
    }

    /// <summary>
    /// Counts one model instance per prop and collects its effects, audio and summons. A null
    /// PropIDs array means no props.
    /// </summary>
    void PreBakeProp(
        ref Dictionary<string, int> curModelDict,
        ref List<string> curEffectList,
        ref List<string> curAudioList,
        ref List<int> summonIDList
    )
    {
        NSysPhaseInfo pSysPhaseInfo = NGlobal.MBattleField.SysPhaseInfo;
        if (pSysPhaseInfo.PropIDs == null)
        {
            return;
        }
        for (int i = 0; i < pSysPhaseInfo.PropIDs.Length; i++)
        {
            NPropInfo pActorInfo = NGlobal.PropInfoList[pSysPhaseInfo.PropIDs[i]];
            if (pActorInfo == null)
            {
                NDebug.LogError(
                    "Can not find NPropInfo {0} in NGlobal.PropInfoList",
                    (pSysPhaseInfo.PropIDs[i])
                );
                continue;
            }
            PreBakeActorInfo(pActorInfo, ref curEffectList, ref curAudioList, ref summonIDList);

            if (!curModelDict.ContainsKey(pActorInfo.ModelPrefab))
            {
                curModelDict.Add(pActorInfo.ModelPrefab, 0);
            }
            curModelDict[pActorInfo.ModelPrefab]++;
        }
    }

    /// <summary>
    /// Each occurrence of a summon ID reserves SummonCount instances of its prefab, so an ID listed
    /// twice reserves twice as many. Unknown IDs are logged and skipped.
    /// </summary>
    void PreBakeSummon(
        List<int> summonIDList,
        ref Dictionary<string, int> curModelDict,
        ref List<string> curEffectList,
        ref List<string> curAudioList
    )
    {
        // Receives the summons' own summon IDs, which are not baked further.
        pTempSummonIDList.Clear();
        for (int i = 0; i < summonIDList.Count; i++)
        {
            NSummonInfo tInfo = NGlobal.SummonInfoList[summonIDList[i]];
            if (tInfo == null)
            {
                NDebug.LogError("Can not find SummonInfoList {0}", summonIDList[i]);
            }
            else
            {
                if (!curModelDict.ContainsKey(tInfo.ModelPrefab))
                {
                    curModelDict.Add(tInfo.ModelPrefab, NConstValue.SummonCount);
                }
                else
                {
                    curModelDict[tInfo.ModelPrefab] += NConstValue.SummonCount;
                }
                PreBakeActorInfo(tInfo, ref curEffectList, ref curAudioList, ref pTempSummonIDList);
            }
        }
    }

    /// <summary>
    /// Each step replaces its ref collection with only the additions and releases what the previous
    /// phase had but this one lacks.
    /// </summary>
    void PreBakeOptimize(
        ref Dictionary<string, int> curModelDict,
        ref List<string> curEffectList,
        ref List<string> curAudioList
    )
    {
        OptimizeModel(ref curModelDict);
        OptimizeEffect(ref curEffectList);
        OptimizeAudio(ref curAudioList);
    }

    /// <summary>
    /// Example: last {"A":3,"B":1} and current {"A":1,"C":2} give add {"C":2} and cull
    /// {"A":2,"B":1}. Prefabs whose count is unchanged appear in neither.
    /// </summary>
    void OptimizeModel(ref Dictionary<string, int> curModelDict)
    {
        Dictionary<string, int> pCullModelDict = new Dictionary<string, int>();
        Dictionary<string, int> pAddModelDict = new Dictionary<string, int>();
        foreach (KeyValuePair<string, int> kvp in curModelDict)
        {
            if (m_pLastModelDict.ContainsKey(kvp.Key))
            {
                if (kvp.Value > m_pLastModelDict[kvp.Key])
                {
                    pAddModelDict.Add(kvp.Key, kvp.Value - m_pLastModelDict[kvp.Key]);
                }
                else if (kvp.Value < m_pLastModelDict[kvp.Key])
                {
                    pCullModelDict.Add(kvp.Key, m_pLastModelDict[kvp.Key] - kvp.Value);
                }
            }
            else
            {
                pAddModelDict.Add(kvp.Key, kvp.Value);
            }
        }
        foreach (KeyValuePair<string, int> kvp in m_pLastModelDict)
        {
            if (!curModelDict.ContainsKey(kvp.Key))
            {
                pCullModelDict.Add(kvp.Key, kvp.Value);
            }
        }
        // A copy is stored because the next line points the caller's variable at the additions;
        // the baseline must hold the full requirement.
        m_pLastModelDict = new Dictionary<string, int>(curModelDict);
        curModelDict = pAddModelDict;
        // Culling acts on the pool in m_pBakeModelDict, not on the baseline, and runs after the
        // baseline has already been replaced.
        CullModel(pCullModelDict);
    }

    void OptimizeEffect(ref List<string> curEffectList)
    {
        List<string> pAddEffectList = new List<string>();
        List<string> pCullEffectList = new List<string>();
        // A copy of the baseline is passed because CalculateList removes matched names from it and
        // returns the leftovers as the cull list.
        CalculateList(
            curEffectList,
            new List<string>(m_pLastEffectList),
            ref pAddEffectList,
            ref pCullEffectList
        );
        // The baseline stores the full current list, duplicates included, not just the additions.
        m_pLastEffectList = new List<string>(curEffectList);
        curEffectList = pAddEffectList;
        NGlobal.MEffect.CullEffect(pCullEffectList);
    }

    void OptimizeAudio(ref List<string> curAudioList)
    {
        List<string> pAddAudioList = new List<string>();
        List<string> pCullAudioList = new List<string>();
        CalculateList(
            curAudioList,
            new List<string>(m_pLastAudioList),
            ref pAddAudioList,
            ref pCullAudioList
        );
        m_pLastAudioList = new List<string>(curAudioList);
        curAudioList = pAddAudioList;
        NGlobal.MAudio.CullAudio(pCullAudioList);
    }

    /// <summary>
    /// Asks the actor info for its resource names. Effects are appended with duplicates kept, which
    /// raises m_iSumEffectBake for repeated names. Audio names are added only if the running list
    /// does not already hold them.
    /// </summary>
    void PreBakeActorInfo(
        NActorInfo pActorInfo,
        ref List<string> curEffectList,
        ref List<string> curAudioList,
        ref List<int> summonIDList
    )
    {
        List<string> pResultEffect = new List<string>();
        List<string> pResultAudio = new List<string>();

        pActorInfo.PreBake(ref pResultEffect, ref pResultAudio, ref summonIDList);
        for (int j = 0; j < pResultEffect.Count; j++)
        {
            curEffectList.Add(pResultEffect[j]);
        }
        for (int j = 0; j < pResultAudio.Count; j++)
        {
            if (!curAudioList.Contains(pResultAudio[j]))
            {
                curAudioList.Add(pResultAudio[j]);
            }
        }
    }

    #endregion

    #region BAKE

    /// <summary>
    /// Places heroes for one side. Each position defaults to pPositions[i] as (x, z) and is
    /// replaced by a non-zero stance. Empty IDs use the Empty prefab when HeroInfoList returns an
    /// info for them. Each hero is hidden, registered and added to that side's HP totals, and the
    /// health display is then refreshed.
    /// </summary>
    void BakeHero(
        int[] pHeroIDs,
        float[][] pPositions,
        EActorSide eActorSide,
        Vector3[] pHeroStances
    )
    {
        int tempHP = 0;
        int tempOrigHP = 0;
        for (int i = 0; i < pHeroIDs.Length; i++)
        {
            NActorInfo tempInfo;
            tempInfo = NGlobal.HeroInfoList[pHeroIDs[i]];
            if (tempInfo == null)
            {
                NDebug.LogError("Can not find NActorInfo {0}", (pHeroIDs[i]));
                continue;
            }
            string pVillainPrefabName = string.Empty;
            // The y coordinate is always 0; the two floats are x and z.
            Vector3 tempPos = new Vector3(pPositions[i][0], 0, pPositions[i][1]);
            if (pHeroStances != null && i < pHeroStances.Length && pHeroStances[i] != Vector3.zero)
            {
                tempPos = pHeroStances[i];
            }
            if (eActorSide == EActorSide.EAS_Attack)
            {
                pVillainPrefabName =
                    pHeroIDs[i] == NConstValue.EmptyActorID
                        ? NConstValue.Empty
                        : NConstValue.Hero;
            }
            else
            {
                pVillainPrefabName =
                    pHeroIDs[i] == NConstValue.EmptyActorID
                        ? NConstValue.Empty
                        : NConstValue.Villain;
            }
            NActor pHero = BakeActor(tempInfo, eActorSide, pVillainPrefabName, tempPos, m_pCharacter, i);
            if (eActorSide == EActorSide.EAS_Attack)
            {
                // The name has the form "A_<ElementName>_<heroID>_<slot>", so two heroes with the
                // same ID stay distinguishable.
                pHero.gameObject.name =
                    "A_" + pHero.gameObject.name + "_" + pHeroIDs[i] + "_" + i.ToString()
                ;
            }
            else
            {
                pHero.gameObject.name =
                    "D_" + pHero.gameObject.name + "_" + pHeroIDs[i] + "_" + i.ToString()
                ;
            }
            pHero.SetVisible(false);
            NGlobal.MPhase.ActorGroup.Add(pHero);
            tempHP += NActorHero.FakeHeroHP(pHero);
            tempOrigHP += NActorHero.FakeHeroOrigHP(pHero);
        }
        if (eActorSide == EActorSide.EAS_Attack)
        {
            // The original HP becomes the side's maximum, and the current HP is set through the
            // setter.
            NGlobal.MPhase.SumAttackHP = tempOrigHP;
            NGlobal.MPhase.SetCurAttackHP(tempHP);
        }
        else
        {
            NGlobal.MPhase.SumDefenceHP = tempOrigHP;
            NGlobal.MPhase.SetCurDefenceHP(tempHP);
        }
        NContainerGame.Instance.BloodShow();
    }

    /// <summary>
    /// Spawns PVP monsters on the neutral side, replacing any earlier neutral actors. The
    /// SysPhaseInfo monster arrays are parallel and read at the same index i. Neutral monsters get
    /// no drop, and a missing info entry stops the loop.
    /// </summary>
    void BakeNeutralMonster()
    {
        NGlobal.MPhase.ActorGroup.ClearNeutral();
        NSysPhaseInfo pSysPhaseInfo = NGlobal.MBattleField.SysPhaseInfo;
        if (pSysPhaseInfo.MonsterIDs == null)
        {
            return;
        }
        for (int i = 0; i < pSysPhaseInfo.MonsterIDs.Length; i++)
        {
            int iActorID = pSysPhaseInfo.MonsterIDs[i];
            if (iActorID == NConstValue.EmptyActorID)
            {
                continue;
            }

            NInstanceMonster pActorInfo = new NInstanceMonster(
                iActorID,
                pSysPhaseInfo.MonsterHPRatios[i],
                pSysPhaseInfo.MonsterTypes[i],
                pSysPhaseInfo.MonsterSizes[i],
                pSysPhaseInfo.MonsterRadius[i],
                pSysPhaseInfo.MonsterSides[i],
                pSysPhaseInfo.MonsterDirs[i],
                pSysPhaseInfo.MonsterScales[i],
                pSysPhaseInfo.MonsterSubWaitCounts[i],
                null
            );

            string pRoleType = string.Empty;
            // Summon-type monsters reuse the Pawn role prefab.
            switch (pActorInfo.Type)
            {
                case EMonsterType.EMT_Pawn:
                    pRoleType = NConstValue.Pawn;
                    break;
                case EMonsterType.EMT_Guard:
                    pRoleType = NConstValue.Guard;
                    break;
                case EMonsterType.EMT_Boss:
                    pRoleType = NConstValue.Boss;
                    break;
                case EMonsterType.EMT_Summon:
                    pRoleType = NConstValue.Pawn;
                    break;
                case EMonsterType.EMT_Barrier:
                    pRoleType = NConstValue.Barrier;
                    break;
                default:
                    break;
            }

            NMonsterInfo tempInfo = NGlobal.MonsterInfoList[iActorID];
            if (tempInfo == null)
            {
                NDebug.LogError("Can not find NActorInfo {0}", (iActorID));
                return;
            }
            float[] tempPos = pSysPhaseInfo.MonsterPositions[i];
            NActor pMonster = BakeActor(
                tempInfo,
                EActorSide.EAS_Neutral,
                pRoleType,
                new Vector3((float)tempPos[0], 0, (float)tempPos[1]),
                m_pCharacter
            );
            pMonster.gameObject.name =
                "D_" + pMonster.gameObject.name + "_" + iActorID + "_" + i.ToString()
            ;
            // The role prefabs are expected to carry an NActorMonster component, since InitMonster
            // is called on the cast result.
            NActorMonster pAMonster = pMonster as NActorMonster;
            pAMonster.InitMonster(pActorInfo, i);
            pAMonster.SetVisible(false);
            NGlobal.MPhase.ActorGroup.Add(pAMonster);
        }
    }

    /// <summary>
    /// Like BakeNeutralMonster, but on the defence side, with each monster's drop taken from
    /// DefenceDrops for the active phase at the same index i.
    /// </summary>
    void BakeMonster()
    {
        NGlobal.MPhase.ActorGroup.ClearDefence();
        NSysPhaseInfo pSysPhaseInfo = NGlobal.MBattleField.SysPhaseInfo;
        if (pSysPhaseInfo.MonsterIDs == null)
        {
            return;
        }
        for (int i = 0; i < pSysPhaseInfo.MonsterIDs.Length; i++)
        {
            if (pSysPhaseInfo.MonsterIDs[i] == NConstValue.EmptyActorID)
            {
                continue;
            }

            NInstanceMonster pActorInfo = new NInstanceMonster(
                pSysPhaseInfo.MonsterIDs[i],
                pSysPhaseInfo.MonsterHPRatios[i],
                pSysPhaseInfo.MonsterTypes[i],
                pSysPhaseInfo.MonsterSizes[i],
                pSysPhaseInfo.MonsterRadius[i],
                pSysPhaseInfo.MonsterSides[i],
                pSysPhaseInfo.MonsterDirs[i],
                pSysPhaseInfo.MonsterScales[i],
                pSysPhaseInfo.MonsterSubWaitCounts[i],
                NGlobal.MBattleField.BattleFieldState.DefenceDrops[
                    NGlobal.MBattleField.ActivePhaseIndex
                ][i]
            );

            string pRoleType = string.Empty;
            switch (pActorInfo.Type)
            {
                case EMonsterType.EMT_Pawn:
                    pRoleType = NConstValue.Pawn;
                    break;
                case EMonsterType.EMT_Guard:
                    pRoleType = NConstValue.Guard;
                    break;
                case EMonsterType.EMT_Boss:
                    pRoleType = NConstValue.Boss;
                    break;
                case EMonsterType.EMT_Summon:
                    pRoleType = NConstValue.Pawn;
                    break;
                case EMonsterType.EMT_Barrier:
                    pRoleType = NConstValue.Barrier;
                    break;
                default:
                    break;
            }

            NMonsterInfo tempInfo = NGlobal.MonsterInfoList[pSysPhaseInfo.MonsterIDs[i]];
            if (tempInfo == null)
            {
                NDebug.LogError("Can not find NActorInfo {0}", (pSysPhaseInfo.MonsterIDs[i]));
                return;
            }
            float[] tempPos = pSysPhaseInfo.MonsterPositions[i];
            NActor pMonster = BakeActor(
                tempInfo,
                EActorSide.EAS_Defence,
                pRoleType,
                new Vector3((float)tempPos[0], 0, (float)tempPos[1]),
                m_pCharacter
            );
            pMonster.gameObject.name =
                "D_" + pMonster.gameObject.name + "_" + pSysPhaseInfo.MonsterIDs[i] + "_" + i
            ;
            NActorMonster pAMonster = pMonster as NActorMonster;
            pAMonster.InitMonster(pActorInfo, i);
            pAMonster.SetVisible(false);
            NGlobal.MPhase.ActorGroup.Add(pAMonster);
        }
    }

    /// <summary>
    /// Loads the prefabs one at a time, then starts a BakeSingleModel coroutine per prefab, so the
    /// instances of different prefabs are built in parallel. The keys are unique, so each prefab is
    /// loaded once.
    /// </summary>
    IEnumerator BakeModel(Dictionary<string, int> curModelDict)
    {
        m_iCurModelBake = 0;
        Dictionary<string, GameObject> pDict = new Dictionary<string, GameObject>();
        Callback<string, int> pDel = delegate(string sName, int iCount)
        {
            var pPrefab = NManagerResources2.LoadStreaingAssets<GameObject>(sName);
            pDict.Add(sName, pPrefab);
        };

        int iIndex = 0;
        int iSum = curModelDict.Count;
        string[] pKeys = curModelDict.Keys.ToArray();
        while (iIndex < iSum)
        {
            pDel(pKeys[iIndex], curModelDict[pKeys[iIndex]]);
            // pDict.Count exceeds iIndex only once the current key has been added.
            while (pDict.Count <= iIndex)
            {
                // wait until LoadStreaingAssets finish
                yield return null;
            }
            iIndex++;
        }

        // Bake Model By Count
        foreach (KeyValuePair<string, int> kvp in curModelDict)
        {
            StartCoroutine(BakeSingleModel(pDict[kvp.Key], kvp.Key, kvp.Value));
        }
    }

    /// <summary>
    /// Builds iCount pooled instances of one prefab. The counter is raised only after a model is
    /// initialised and parked inactive, so the waiting coroutine sees only ready models.
    /// </summary>
    IEnumerator BakeSingleModel(GameObject pPrefab, string sName, int iCount)
    {
        if (pPrefab == null)
        {
            NDebug.LogError("Can not get ModelPrefab : {0}!", sName);
            // Counting the whole batch as done keeps the prebake coroutine from waiting forever on
            // a prefab that failed to load.
            m_iCurModelBake += iCount;
            yield break;
        }
        for (int i = 0; i < iCount; i++)
        {
            GameObject pGO = Instantiate(pPrefab) as GameObject;
            // Yielding a plain object resumes on the next frame, so instances are spread across
            // frames.
            yield return pGO;
            pGO.name = pPrefab.name;
            // Idle pooled models wait under m_pModelGroup until BakeActor reparents one onto an
            // actor.
            pGO.transform.parent = m_pModelGroup;
            pGO.transform.localPosition = Vector3.zero;
            pGO.transform.localRotation = Quaternion.identity;
            NModel pModel = pGO.GetComponent<NModel>();
            yield return StartCoroutine(pModel.Init());
            pModel.RebuildAnimation();
            pModel.Active = false;
            if (!m_pBakeModelDict.ContainsKey(sName))
            {
                m_pBakeModelDict.Add(sName, new List<NModel>());
            }
            m_pBakeModelDict[sName].Add(pModel);
            m_iCurModelBake++;
        }
    }

    /// <summary>
    /// Removes kvp.Value instances from the end of each pool list, whether or not they are active.
    /// Example: with 5 pooled and 2 to cull, iTargetCount is 3 and indexes 4 and 3 are destroyed.
    /// When a pool empties, its cached resources are released.
    /// </summary>
    void CullModel(Dictionary<string, int> cullModelDict)
    {
        foreach (KeyValuePair<string, int> kvp in cullModelDict)
        {
            List<NModel> pNMs = m_pBakeModelDict[kvp.Key];
            string strFBXName = string.Empty;
            List<string> pTextures = new List<string>();
            int iTargetCount = pNMs.Count - kvp.Value;
            for (int i = pNMs.Count - 1; i >= iTargetCount; i--)
            {
                strFBXName = pNMs[i].FBXName;
                pTextures = pNMs[i].Textures;
                Destroy(pNMs[i].gameObject);
                pNMs.RemoveAt(i);
            }
            // Only a fully emptied pool releases the cached prefab, FBX and textures. The FBX name
            // and textures come from the last model destroyed, which is index 0.
            if (iTargetCount == 0)
            {
                m_pBakeModelDict.Remove(kvp.Key);
                NManagerResources2.ClearCached(kvp.Key);
                NManagerResources2.ClearCached(strFBXName);
                for (int i = pTextures.Count - 1; i >= 0; i--)
                {
                    NManagerResources2.ClearCached(pTextures[i]);
                }
            }
        }
    }

    /// <summary>
    /// Spawns props at the local origin of m_pProp with no side. Missing prop info is logged and
    /// skipped.
    /// </summary>
    void BakeProp()
    {
        NSysPhaseInfo pSysPhaseInfo = NGlobal.MBattleField.SysPhaseInfo;
        if (pSysPhaseInfo.PropIDs == null)
        {
            return;
        }
        for (int i = 0; i < pSysPhaseInfo.PropIDs.Length; i++)
        {
            NPropInfo tempInfo = NGlobal.PropInfoList[pSysPhaseInfo.PropIDs[i]];
            if (tempInfo == null)
            {
                NDebug.LogError("Can not find PropInfoList {0}", (pSysPhaseInfo.PropIDs[i]));
                continue;
            }
            NActor pProp = BakeActor(
                tempInfo,
                EActorSide.EAS_None,
                NConstValue.Prop,
                Vector3.zero,
                m_pProp
            );
            pProp.gameObject.name =
                pProp.gameObject.name + "_" + (tempInfo.ID).ToString() + "_" + (i).ToString()
            ;
            // InstanceID is replaced by the unique name "<ElementName>_<propID>_<index>", although
            // the numeric counter was still advanced.
            pProp.InstanceID = pProp.gameObject.name;
            pProp.SetVisible(false);
            NGlobal.MPhase.ActorGroup.Add(pProp);
        }
    }

    /// <summary>
    /// Scene actors already exist in the hierarchy; they are only registered, with no instantiation
    /// or model.
    /// </summary>
    void BakeScene()
    {
        for (int i = 0; i < m_pActorScenes.Length; i++)
        {
            NGlobal.MPhase.ActorGroup.Add(m_pActorScenes[i]);
        }
    }

    #endregion

    #region Private

    /// <summary>
    /// Creates an actor from a role prefab, names it with ElementName, and assigns its side and the
    /// next InstanceID. It attaches the first inactive pooled model for the info's prefab. Pools
    /// are sized by the prebake counts, so spawning more actors of a prefab than were counted
    /// leaves later ones without a model.
    /// </summary>
    NActor BakeActor(
        NActorInfo pActorInfo,
        EActorSide eActorSide,
        string sActorPrefab,
        Vector3 vPos,
        Transform pParent,
        int iIndex = 0
    )
    {
        NActor pActor = null;
        GameObject pGO = CreateActor(sActorPrefab, vPos, Quaternion.identity, pParent);
        if (pGO != null)
        {
            pGO.name = pActorInfo.ElementName;
            pActor = pGO.GetComponent<NActor>();
            pActor.ActorSide = eActorSide;
            pActor.InstanceID = m_iActorIndex.ToString();
            m_iActorIndex++;
        }
        else
        {
            NDebug.LogError("Can not get ActorPrefab : {0}!", (sActorPrefab));
            return null;
        }

        // Empty slots are initialised without a model, and no pool entry is needed for them.
        if (pActorInfo.ID == NConstValue.EmptyActorID)
        {
            pActor.Init(iIndex, pActorInfo, null);
            return pActor;
        }

        NModel pModel = null;
        if (m_pBakeModelDict.ContainsKey(pActorInfo.ModelPrefab))
        {
            List<NModel> pNMs = m_pBakeModelDict[pActorInfo.ModelPrefab];
            for (int i = 0; i < pNMs.Count; i++)
            {
                if (!pNMs[i].Active)
                {
                    pModel = pNMs[i];
                    pModel.Reset();
                    pModel.transform.parent = pActor.transform;
                    pModel.transform.localPosition = Vector3.zero;
                    pModel.transform.localRotation = Quaternion.identity;
                    // Marking the model active makes later searches skip it.
                    pModel.Active = true;
                    break;
                }
            }
        }
        if (pModel == null)
        {
            NDebug.LogError("Can not get valid model : {0}!", (pActorInfo.ModelPrefab));
            // The actor is returned without Init when no free model exists; the error is only
            // logged.
            return pActor;
        }
        pActor.Init(iIndex, pActorInfo, pModel);
        return pActor;
    }

    #endregion

    #region Create

    /// <summary>
    /// Loads the prefab through the resource manager and places the clone at a position relative to
    /// pParent. It returns null when the load fails.
    /// </summary>
    GameObject CreateActor(string sPrefab, Vector3 vPos, Quaternion rRot, Transform pParent)
    {
        var obj = NManagerResources2.LoadStreaingAssets<GameObject>(sPrefab);
        if (obj != null)
        {
            var pClone = Instantiate(obj) as GameObject;
            pClone.transform.parent = pParent;
            pClone.transform.localPosition = vPos;
            pClone.transform.localRotation = rRot;
            return pClone;
        }
        return null;
    }

    #endregion

    #region Calculate

    /// <summary>
    /// Treats the lists as multisets: each current name found in the last list removes one copy of
    /// that name from it, and names not found are added. Example: last [a,a,b] and current [a,c]
    /// give add [c] and cull [a,b]; current [a,a,a] against last [a] gives add [a,a].
    /// </summary>
    void CalculateList(
        List<string> pCurList,
        List<string> pLastList,
        ref List<string> pAddList,
        ref List<string> pCullList
    )
    {
        pAddList.Clear();
        pCullList.Clear();
        for (int i = 0; i < pCurList.Count; i++)
        {
            string tempEffect = pCurList[i];
            if (!pLastList.Contains(tempEffect))
            {
                pAddList.Add(tempEffect);
            }
            else
            {
                pLastList.Remove(tempEffect);
            }
        }
        // The leftovers of pLastList become the cull list. The caller passes a copy, so its
        // baseline is not altered.
        pCullList = pLastList;
    }

    #endregion

    #region MonoBehaviour

    /// <summary>
    /// Parent of heroes, monsters and summons; actor positions are local to it.
    /// </summary>
    public Transform m_pCharacter;
    public Transform m_pProp;
    public Transform m_pModelGroup;
    public Transform m_pDropGroup;

    /// <summary>
    /// Scene actors assigned in the inspector; BakeScene adds them to the phase group.
    /// </summary>
    public NActorScene[] m_pActorScenes;

    void Awake()
    {
        // Makes this component reachable as NGlobal.BFBake; another instance waking later would
        // replace it.
        NGlobal.BFBake = this;
    }

    #endregion

    #region PreBake

    /// <summary>
    /// Working sets refilled by each prebake run; after the diff they hold only the additions.
    /// </summary>
    Dictionary<string, int> pCurModelDict = new Dictionary<string, int>();
    List<string> pCurEffectList = new List<string>();
    List<string> pCurAudioList = new List<string>();
    List<int> pSummonIDList = new List<int>();
    /// <summary>
    /// Scratch list for summon IDs that are collected but never baked (from scene actors and from
    /// summons).
    /// </summary>
    List<int> pTempSummonIDList = new List<int>();

    #endregion

    /// <summary>
    /// Delegate type of DGFinishBake.
    /// </summary>
    public delegate void NoParaDelegate();
}
