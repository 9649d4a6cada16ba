/*
 * Loads the game's configuration tables from text assets into static NGlobal fields, through a
 * singleton MonoBehaviour that is created on first use and kept across scene loads. One iterator,
 * _CrontabLoad, holds the whole table sequence. LoadAsync runs it as a coroutine that pauses
 * between tables and reports progress from 10 to 100, while LoadBytes steps it to the end within a
 * single call. Each table goes through ReadBytes, which builds the container, fetches the
 * TextAsset via NManagerResources2 and passes its text to the container's Load. LoadCSVAsync is a
 * separate helper that calls back once per index and spreads the calls across frames.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Collections.Generic;


public class NLoadResource : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null until a component exists and again
    /// after that GameObject is destroyed.
    /// </summary>
    private static NLoadResource m_instance = null;
    /// <summary>
    /// When true, LoadAsync reports 100 at once and skips loading; ClearCache sets it back to
    /// false.
    /// </summary>
    private bool m_cached = false;

    /// <summary>
    /// Lazy accessor: the first read builds the host GameObject, and Awake fills m_instance during
    /// that build, so the value returned is never null here.
    /// </summary>
    public static NLoadResource Instance
    {
        get
        {
            if (m_instance == null)
            {
                Initialize();
            }
            return m_instance;
        }
    }
    private bool IsLoaded
    {
        get
        {
            return m_cached;
        }
        set
        {
            m_cached = value;
        }
    }
    /// <summary>
    /// Creates a fresh host each time it is called; Instance only calls it while m_instance is
    /// null.
    /// </summary>
    public static void Initialize()
    {
        GameObject go = new GameObject("LoadResource");
        go.AddComponent<NLoadResource>();
        // Keeps the loader and any coroutine it is running alive when a new scene loads.
        DontDestroyOnLoad(go);
    }
    private void Awake()
    {
        m_instance = this;
    }
    private void OnDestroy()
    {
        m_instance = null;
    }

    public static void ClearCache()
    {
        Instance.IsLoaded = false;
    }
   
    //同步加载组件
    public static void LoadBytes(Callback callback)
    {
        // Runs every table load before returning and then calls the callback once, without
        // progress reports and without checking IsLoaded.
        Instance.LoadBytesImpl(callback);
    }
    /// <summary>
    /// 异步加载组件
    /// </summary>
    public static void LoadAsync(Callback<int> callback)
    {
        // Already-loaded case: the caller gets the final value 100 synchronously, with no
        // coroutine started.
        if (Instance.IsLoaded)
        {
            callback(100);
        }
        else
        {
            Instance.LoadAsyncImpl(callback);
        }
    }
    
    /// <summary>
    /// csv文件回调
    /// </summary>
    public void LoadCSVAsync(int length, Callback<int> callback,Callback over)
    {
        // Wraps the caller's per-index callback so that over fires right after the last index.
        // With length 3, the calls are callback(0), callback(1), callback(2) and then over(); with
        // length 0, neither is called.
        StartCoroutine(LoadCSVAsyncImpl(length, delegate(int index)
        {
            callback(index);
            if (index == length - 1)
            {
                over();
            }
        }));
    }
    /// <summary>
    /// Invokes callback for 0 to length-1 inside a coroutine, returning control to the frame loop
    /// whenever a run of calls has taken too long.
    /// </summary>
    IEnumerator LoadCSVAsyncImpl(int length, Callback<int> callback)
    {
        // The first call waits one frame, so no callback runs in the frame that started the
        // coroutine.
        yield return null;
        long lastFrameTime = System.DateTime.Now.Ticks;
        for ( int i = 0; i < length; ++i )
        {
            callback(i);
            long curFrameTime = System.DateTime.Now.Ticks;
            // DateTime ticks are 100 ns, so 200 * 10000 ticks is 200 ms. The loop yields only
            // after more than 200 ms of calls since the last yield, so fast callbacks can all
            // finish in one frame.
            if (curFrameTime - lastFrameTime > 200 * 10000)
            {
                lastFrameTime = curFrameTime;
                yield return null;
            }
        }
    }
    
    private void LoadBytesImpl(Callback callback)
    {
        NDebug.Log("loadBytesImpl ...");
        // The progress callback is an empty delegate because this path reports nothing.
        IEnumerator iter = _CrontabLoad(delegate { });
        while (iter.MoveNext()) ;

        callback();
    }

    /// <summary>
    /// 异步加载表格
    /// </summary>
    private void LoadAsyncImpl(Callback<int> callback)
    {
        // Unity runs the iterator across frames, resuming it one frame after each yield, and the
        // progress values reach the caller as the stages finish.
        StartCoroutine(_CrontabLoad(delegate(int progress)
        {
            callback(progress);
        }));
    }

    /// <summary>
    /// Returns an iterator that yields once; Unity's coroutine runner treats a yielded IEnumerator
    /// as a nested coroutine, so each use costs about one frame.
    /// </summary>
    private IEnumerator _WaitLoad()
    {
        yield return null;
    }

    /// <summary>
    /// 异步加载游戏表格
    /// </summary>
    IEnumerator _CrontabLoad(Callback<int> callback)
    {
        // The steps run in a fixed order. Each table is assigned to its NGlobal field before the
        // next starts, so work that reads an earlier field, such as the Skill4ConfigDict build,
        // must stay below the load it depends on.
        NManagerGameCenter.Instance.InitGameCenter();
        NGlobal.SysConfig = new NSysConfig();
        NGameConfig.InitLanguageTTF();
        NManagerLanguage.LoadFilterKey();
        NGlobal.ModelInfoList = ReadBytes<NModelInfo, NModelInfoList>(NConstValue.ModelInfo, true);
        yield return _WaitLoad();
        NGlobal.SkillInfoList = ReadBytes<NSkillInfo, NSkillInfoList>(NConstValue.SkillInfo, true);
        yield return _WaitLoad();
        NGlobal.HeroInfoList = ReadBytes<NHeroInfo, NHeroInfoList>(NConstValue.HeroInfo, true);
        yield return _WaitLoad();
        NGlobal.SummonInfoList = ReadBytes<NSummonInfo, NSummonInfoList>(NConstValue.SummonInfo, true);
        yield return _WaitLoad();

        // Progress values are fixed milestones written by hand; adding or moving a table does not
        // change them, and 100 is sent only after the last table is read.
        callback(10);
        yield return _WaitLoad();
        NGlobal.MonsterInfoList = ReadBytes<NMonsterInfo, NMonsterInfoList>(NConstValue.MonsterInfo, true);
        yield return _WaitLoad();
        NGlobal.SysActorList = ReadBytes<NSysActor, NSysActorList>(NConstValue.SysActorInfo, true);
        yield return _WaitLoad();
        NGlobal.SysMonsterList = ReadBytes<NSysMonster, NSysMonsterList>(NConstValue.SysMonsterInfo, true);
        yield return _WaitLoad();
        NGlobal.ActorPointInfoList = ReadBytes<NActorPointInfo, NActorPointInfoList>(NConstValue.ActorPointInfo, true);
        yield return _WaitLoad();

        callback(20);
        yield return _WaitLoad();
        NGlobal.MoveInfoList = ReadBytes<NMoveInfo, NMoveInfoList>(NConstValue.MoveInfo, true);
        yield return _WaitLoad();
        NGlobal.FSkillInfoList = ReadBytes<NFSkillInfo, NFSkillInfoList>(NConstValue.FSkillInfo, true);
        yield return _WaitLoad();
        NGlobal.SysEvent = ReadBytes<NSysEventList, NSysEvent>(NConstValue.SysEvent, true);
        yield return _WaitLoad();
        NGlobal.SysChapterStarAward = ReadBytes<NSysChapterStarAward, NSysChapterStarAwardList>(NConstValue.SysChapterStarAward, true);
        yield return _WaitLoad();

        callback(30);
        yield return _WaitLoad();
        NGlobal.ASkillInfoList = ReadBytes<NASkillInfo, NASkillInfoList>(NConstValue.ASkillInfo, true);
        yield return _WaitLoad();
        NGlobal.PSkillInfoList = ReadBytes<NPSkillInfo, NPSkillInfoList>(NConstValue.PSkillInfo, true);
        yield return _WaitLoad();
        NGlobal.SysSkill4ConfigList = ReadBytes<NSysSkill4Config, NSysSkill4ConfigList>(NConstValue.SysSkill4ConfigList, true);
        yield return _WaitLoad();
        // Builds a two-level lookup from SysSkill4ConfigList: outer key SkillID, inner key Rank,
        // value the row's float array. Rows (SkillID 7, Rank 1) and (7, 2) both land under key 7.
        // A second row with the same SkillID and Rank makes Dictionary.Add throw, which ends the
        // load there.
        NGlobal.Skill4ConfigDict = new Dictionary<int, Dictionary<int, float[]>>();
        yield return _WaitLoad();
        for (int i = 0; i < NGlobal.SysSkill4ConfigList.ElementList.Count; i++)
        {
            NSysSkill4Config pConfig = NGlobal.SysSkill4ConfigList.ElementList[i];
            // Creates the inner dictionary the first time a SkillID appears, so later rows for
            // that skill reuse it.
            if (!NGlobal.Skill4ConfigDict.ContainsKey(pConfig.SkillID))
            {
                NGlobal.Skill4ConfigDict.Add(pConfig.SkillID, new Dictionary<int, float[]>());
            }
            NGlobal.Skill4ConfigDict[pConfig.SkillID].Add(pConfig.Rank, pConfig.Value);
        }
        NGlobal.BoltInfoList = ReadBytes<NBoltInfo, NBoltInfoList>(NConstValue.BoltInfo, true);
        yield return _WaitLoad();
        NGlobal.SysconfigBecome = ReadBytes<NSysBecomeConfig, NSysBecomeConfigList>(NConstValue.BecomeConfig, true);
        yield return _WaitLoad();

        callback(35);
        yield return _WaitLoad();
        NGlobal.BuffInfoList = ReadBytes<NBuffInfo, NBuffInfoList>(NConstValue.BuffInfo, true);
        yield return _WaitLoad();
        NGlobal.RingInfoList = ReadBytes<NRingInfo, NRingInfoList>(NConstValue.RingInfo, true);
        yield return _WaitLoad();
        NGlobal.LevelInfoList = ReadBytes<NLevelInfo, NLevelInfoList>(NConstValue.LevelInfo, true);
        yield return _WaitLoad();
        NGlobal.SysPhaseInfoList = ReadBytes<NSysPhaseInfo, NSysPhaseInfoList>(NConstValue.SysPhaseInfo, true);
        yield return _WaitLoad();
        NGlobal.SysAutoJunglingList = ReadBytes<NSysAutoJungling, NSysAutoJunglingList>(NConstValue.SysAutoJungling, true);
        yield return _WaitLoad();

        callback(40);
        yield return _WaitLoad();
        NGlobal.PropInfoList = ReadBytes<NPropInfo, NPropInfoList>(NConstValue.PropInfo, true);
        yield return _WaitLoad();
        NGlobal.AudioInfoList = ReadBytes<NAudioInfo, NAudioInfoList>(NConstValue.AudioInfo, true);
        yield return _WaitLoad();
        NGlobal.MapInfoList = ReadBytes<NMapInfo, NMapInfoList>(NConstValue.MapInfo, true);
        // The guild map table is read into a local list and merged into MapInfoList rather than
        // kept in its own field.
        NMapInfoList guildMapInfoList = ReadBytes<NMapInfo, NMapInfoList>(NConstValue.GuildMapInfo, true);
        NGlobal.MapInfoList.AddElement(guildMapInfoList.ElementList);
        // Runs after the guild entries have been appended, so it sees the merged list.
        NGlobal.MapInfoList.CacheLastMpaInfo();
        yield return _WaitLoad();
        NGlobal.ActorItemConfigList = ReadBytes<NActorItemConfig, NActorItemConfigList>(NConstValue.ActorItemConfig, true);
        yield return _WaitLoad();
        NGlobal.SysChapterAward = ReadBytes<NSysChapterAward, NSysChapterAwardList>(NConstValue.ChapterAward, true);

        callback(45);
        yield return _WaitLoad();
        NGlobal.SysActorRankList = ReadBytes<NSysActorRank, NSysActorRankList>(NConstValue.SysActorRank, true);
        yield return _WaitLoad();
        NGlobal.PlayerRankInfoList = ReadBytes<NPlayerRankInfo, NPlayerRankInfoList>(NConstValue.PlayerRankInfo, true);
        yield return _WaitLoad();
        NGlobal.SysItemInfoList = ReadBytes<NSysItemInfo, NSysItemInfoList>(NConstValue.SysItemInfo, true);
        yield return _WaitLoad();
        NGlobal.SkillRankInfoList = ReadBytes<NSkillRankInfo, NSkillRankInfoList>(NConstValue.SkillRankInfo, true);
        yield return _WaitLoad();

        callback(50);
        yield return _WaitLoad();
        NGlobal.SysItemConfigList = ReadBytes<NSysItemConfig, NSysItemConfigList>(NConstValue.SysItemConfig, true);
        yield return _WaitLoad();
        NGlobal.SysActivityList = ReadBytes<NSysActivityList, NSysActivityInfoList>(NConstValue.SysActivity, true);
        yield return _WaitLoad();
        NGlobal.SysStaticMail = ReadBytes<NSysStaticMailList, NSysStaticMail>(NConstValue.SysStaticMail, true);
        yield return _WaitLoad();
        NGlobal.SysShopPool = ReadBytes<NSysShopPoolList, NSysShopPool>(NConstValue.SysShopPool, true);
        yield return _WaitLoad();

        callback(55);
        yield return _WaitLoad();
        NGlobal.SysMonthRgister = ReadBytes<NSysMonthRegister, NSysMonthRegisterList>(NConstValue.SysMonthRegister, true);
        yield return _WaitLoad();
        NGlobal.SysComptionrankUp = ReadBytes<NSysComptionRankUpList, NSysComptionRankUp>(NConstValue.SysCompetitonRankUp, true);
        yield return _WaitLoad();
        NGlobal.SysPurchase = ReadBytes<SysPurchaseConfig, NSysPurchaseList>(NConstValue.SysPurchase, true);
        yield return _WaitLoad();
        NGlobal.SysCloisterDrop = ReadBytes<NSysCloisterDropItem, NSysCloisterDropItemList>(NConstValue.SysCloisterDrop, true);
        yield return _WaitLoad();

        callback(60);
        NGlobal.SysVipAwardList = ReadBytes<NSysVipAward, NSysVipAwardList>(NConstValue.SysVipAward, true);
        yield return _WaitLoad();
        // The whole parameter table is read, but only the entry selected by
        // NConstValue.ParameterElement is kept in NGlobal.
        NParameterInfoList parameterInfoList = ReadBytes<NParameterInfo, NParameterInfoList>(NConstValue.ParameterInfo, true);
        yield return _WaitLoad();
        NGlobal.ParameterInfo = parameterInfoList[NConstValue.ParameterElement];
        yield return _WaitLoad();
        NGlobal.IntroInfo = ReadBytes<NIntroInfo, NIntroInfoList>(NConstValue.IntroInfo, true);
        yield return _WaitLoad();
        NGlobal.VipList = ReadBytes<NSysVip, NSysVipList>(NConstValue.SysVip, true);
        yield return _WaitLoad();

        callback(65);
        NGlobal.VipFunctionList = ReadBytes<NSysVipFunction, NSysVipFunctionList>(NConstValue.SysVipFunction, true);
        yield return _WaitLoad();
        // Tables in this stretch also come from LoadCSV helpers instead of ReadBytes.
        NGlobal.SysVipFunctionData = NSysVipFunctionDataLoadHelper.LoadCSV();
        yield return _WaitLoad();
        NGlobal.ProductList = ReadBytes<NProductInfo, NProductInfoList>(NConstValue.ProductList, true);
        yield return _WaitLoad();
        NGlobal.FunctionList = ReadBytes<NFunctionInfo, NFunctionInfoList>(NConstValue.FunctionList, true);
        yield return _WaitLoad();

        callback(70);
        NGlobal.SysRuneAttrList = NSysRuneAttrCSVLoadHelper.LoadCSV();
        yield return _WaitLoad();
        NGlobal.SysRuneOpenSlotList = NSysRuneOpenSlotCSVLoadHelper.LoadCSV();
        yield return _WaitLoad();
        NGlobal.SysRuneTargetList = NSysRuneTargetListCSVLoadHelper.LoadCSV();
        yield return _WaitLoad();
        NGlobal.SysWishingWellList = NSysWishingWellCSVListLoadHelper.LoadCSV();
        yield return _WaitLoad();
        NGlobal.AIInfoList = ReadBytes<NAIInfo, NAIInfoList>(NConstValue.AIInfo, true);
        yield return _WaitLoad();

        callback(75);
        yield return _WaitLoad();
        NGlobal.SysTalentInfoList = ReadBytes<NSysTalentInfo, NSysTalentInfoList>(NConstValue.SysTalentInfo, true);
        yield return _WaitLoad();
        NGlobal.SysTalentAttrInfoList = ReadBytes<NSysTalentAttrInfo, NSysTalentAttrInfoList>(NConstValue.SysTalentAttrInfo, true);
        yield return _WaitLoad();
        NGlobal.SysRankingAwardList = ReadBytes<NSysRankingAward, NSysRankingAwardList>(NConstValue.SysRankingAward, true);
        yield return _WaitLoad();
        NGlobal.SysDemonTowerList = ReadBytes<NSysDemonTower, NSysDemonTowerList>(NConstValue.SysDemonTower, true);
        yield return _WaitLoad();
        NGlobal.SysCeremonyList = ReadBytes<NSysCeremony, NSysCeremonyList>(NConstValue.SysCeremony, true);
        yield return _WaitLoad();

        callback(80);
        yield return _WaitLoad();
        NGlobal.LottoAwardNoticeList = ReadBytes<NLottoAwardNotice, NLottoAwardNoticeList>(NConstValue.LottoAwardNotice, true);
        yield return _WaitLoad();
        NGlobal.SysMonthVipLottoList = ReadBytes<NSysMonthVipLotto, NSysMonthVipLottoList>(NConstValue.SysMonthVipLotto, true);
        yield return _WaitLoad();
        NGlobal.SysGuildRankList = ReadBytes<NGuildRankInfoList, NGuildRankInfo>(NConstValue.SysGuildRankList, true);
        yield return _WaitLoad();

        callback(85);
        yield return _WaitLoad();
        NGlobal.SysRedPacketList = ReadBytes<NSysRedPacketList, NSysRedPacket>(NConstValue.SysRedPacketList, true);
        NGlobal.GuildBufferInfoList = ReadBytes<NGuildBufferInfo, NGuildBufferInfoList>(NConstValue.SysGuildBuff, true);
        NGlobal.GuildDonateBuffInfoList = ReadBytes<NGuildDonateBuffInfo, NGuildDonateBuffInfoList>(NConstValue.SysGuildDonateBuff, true);
        NGlobal.GuildDonateInfoList = ReadBytes<NGuildDonateInfo, NGuildDonateInfoList>(NConstValue.SysGuildDonate, true);
        NGlobal.GuildBufferExpInfoList = ReadBytes<NGuildBufferExpInfo, NGuildBufferExpInfoList>(NConstValue.SysGuildBuffExp, true);
        NGlobal.SysGuildBattleConfigList = ReadBytes<NSysGuildBattleConfig, NSysGuildBattleConfigList>(NConstValue.SysGuildBattleConfig, true);
        NGlobal.SysGuildBattlePersonRewardList = ReadBytes<NSysGuildBattlePersonReward, NSysGuildBattlePersonRewardList>(NConstValue.SysGuildBattlePersonReward, true);
        NGlobal.SysGuildBattleGradesList = ReadBytes<NSysGuildBattleGrades, NSysGuildBattleGradesList>(NConstValue.SysGuildBattleGrades, true);

        callback(90);
        yield return _WaitLoad();
        NGlobal.SysWeaponActorConfigList = ReadBytes<NSysWeaponActorConfig, NSysWeaponActorConfigList>(NConstValue.SysWeaponActorConfig, true);
        NGlobal.SysWeaponQualityConsumeList = ReadBytes<NSysWeaponQualityConsume, NSysWeaponQualityConsumeList>(NConstValue.SysWeaponQualityConsume, true);
        NGlobal.SysWeaponQualityAndLevelMaxList = ReadBytes<NSysWeaponQualityAndLevelMax, NSysWeaponQualityAndLevelMaxList>(NConstValue.SysWeaponQualityAndLevelMax, true);
        NGlobal.SysWeaponQualityPropertyList = ReadBytes<NSysWeaponQualityProperty, NSysWeaponQualityPropertyList>(NConstValue.SysWeaponQualityProperty, true);
        NGlobal.SysWeaponRankConsumeList = ReadBytes<NSysWeaponRankConsume, NSysWeaponRankConsumeList>(NConstValue.SysWeaponRankConsume, true);
        NGlobal.SysWeaponRankPropertyList = ReadBytes<NSysWeaponRankProperty, NSysWeaponRankPropertyList>(NConstValue.SysWeaponRankProperty, true);
        NGlobal.SysWeaponRankSolutionList = ReadBytes<NSysWeaponRankSolution, NSysWeaponRankSolutionList>(NConstValue.SysWeaponRankSolution, true);
        NGlobal.SysWeaponStarConsumeList = ReadBytes<NSysWeaponStarConsume, NSysWeaponStarConsumeList>(NConstValue.SysWeaponStarConsume, true);
        NGlobal.SysWeaponStarPropertyList = ReadBytes<NSysWeaponStarProperty, NSysWeaponStarPropertyList>(NConstValue.SysWeaponStarProperty, true);
        NGlobal.SysItemExchangeList = ReadBytes<NSysItemExchange, NSysItemExchangeList>(NConstValue.SysItemExchange, true);

        callback(95);
        yield return _WaitLoad();
        NGlobal.SysGrowthPlanList = ReadBytes<NSysGrowthPlan, NSysGrowthPlanList>(NConstValue.SysGrowthPlan, true);
        NGlobal.SysGrowthFoundationList = ReadBytes<NSysGrowthFoundation, NSysGrowthFoundationList>(NConstValue.SysGrowthFoundation, true);
        NGlobal.SysChestPoolList = ReadBytes<NSysChestPool, NSysChestPoolList>(NConstValue.SysChestPoolList, true);
        NGlobal.SysActorStarConfigList= ReadBytes<NSysActorStarConfig, NSysActorStarConfigList>(NConstValue.SysActorStar, true);
        NGlobal.SysGuildFortList = ReadBytes<NGuildFortInfo, NGuildFortList>(NConstValue.SysGuildFortPath, true);
        NGlobal.SysGuildRoadList = ReadBytes<NGuildRoadInfo, NGuildRoadList>(NConstValue.SysGuildRoadPath, true);
        NGlobal.SysExtraPropertyInfoList = ReadBytes<NSysExtraPropertyInfo, NSysExtraPropertyInfoList>(NConstValue.SysExtraPropertyInfo, true);
        NGlobal.SysExtraPropertyConfigList = ReadBytes<NSysExtraPropertyConfig, NSysExtraPropertyConfigList>(NConstValue.SysExtraPropertyConfig, true);
        // Final report; callers that wait for 100 can treat every NGlobal table set above as
        // assigned.
        callback(100);
    }

    /// <summary>
    /// 读取CSV表格
    /// </summary>
    public static T2 ReadBytes<T1, T2>(string path, bool saveId = true) where T1 : NDataElement, new()
    where T2 : NData<T1>, new()
    {
        // T1 is the row type and T2 the container that holds rows of T1; saveId is passed on to
        // the container unchanged.
        NDebug.Log("read path : {0}", path);
        T2 infoList = new T2();
        infoList.SaveID = saveId;
        // The asset is looked up by path and cast to TextAsset before parsing.
        TextAsset textAsset = (TextAsset)NManagerResources2.LoadOne<TextAsset>(path);
        LoadBytesImpl<T1>(infoList, textAsset, path);
        return infoList;
    }

    public static void LoadBytesImpl<T>(NData<T> infoList, TextAsset textAsset, string path) where T : NDataElement, new()
    {
        // A missing asset is only logged, so the caller still gets a new, unfilled container and
        // not null.
        if (textAsset != null)
        {
            infoList.Load(textAsset.text);
        }
        else
        {
            NDebug.LogError("Load CSV Error Path : {0}", path);
        }
    }
}
