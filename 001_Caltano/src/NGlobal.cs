/*
 * A Unity component, kept across scene loads, that exposes the client's process-wide state as
 * statics: configuration tables (most start null), manager objects and a few flags. Awake runs at
 * startup. It records the instance, sets rendering limits, loads config, builds the managers
 * through InitManager, sets up language fonts, and opens the update scene when
 * DownloadObb.CheckDownload returns false. InitManager creates most managers only while their
 * static is still null, so a repeat call keeps them; MScene is replaced and the static Initialize
 * calls run again. OnApplicationPause times how long the app stays in the background, and Update
 * pumps the network manager.
 */
using System;
using UnityEngine;
public class NGlobal : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake and null before it; a later NGlobal's Awake would overwrite it.
    /// </summary>
    public static NGlobal Instance { get; private set; }

    // Game version the server reports when the client's is out of date.
    public string versionRes;
    // Set when the server marks this build as the review version.
    public bool IsApplicationReviewVersion;

    //是否开启本地资源加载
    public static bool RunBundle;
    /// <summary>
    /// Starts true; nothing in this class changes it.
    /// </summary>
    public static bool DevVersion = true;
    public static ELogFilter LogFilter;
    public static bool RunIntro = false;
    //游客登陆
    public static bool GuestLogin;

    public static NModelInfoList ModelInfoList = null;
    public static NHeroInfoList HeroInfoList = null;
    public static NMonsterInfoList MonsterInfoList = null;
    public static NSummonInfoList SummonInfoList = null;
    public static NSysActorList SysActorList = null;
    public static NSysActorRankList SysActorRankList = null;
    public static NSysMonsterList SysMonsterList = null;
    public static NMoveInfoList MoveInfoList = null;
    public static NActorPointInfoList ActorPointInfoList = null;
    public static NSkillInfoList SkillInfoList = null;
    public static NFSkillInfoList FSkillInfoList = null;
    public static NASkillInfoList ASkillInfoList = null;
    public static NPSkillInfoList PSkillInfoList = null;
    public static NSysSkill4ConfigList SysSkill4ConfigList = null;
    public static NLevelInfoList LevelInfoList = null;
    public static NMapInfoList MapInfoList = null;
    public static NSysPhaseInfoList SysPhaseInfoList = null;
    public static NPropInfoList PropInfoList = null;
    public static NAudioInfoList AudioInfoList = null;
    public static NPlayerRankInfoList PlayerRankInfoList = null;
    public static NActorItemConfigList ActorItemConfigList = null;
    public static NSysItemInfoList SysItemInfoList = null;
    public static NSkillRankInfoList SkillRankInfoList = null;
    public static NSysItemConfigList SysItemConfigList = null;
    public static NSysActivityInfoList SysActivityList = null;
    public static NSysStaticMail SysStaticMail = null;
    public static NSysShopPool SysShopPool = null;
    public static NSysPurchaseList SysPurchase = null;
    public static NIntroInfoList IntroInfo = null;
    public static NSysEvent SysEvent = null;
    public static NSysChapterStarAwardList SysChapterStarAward = null;
    public static NSysBecomeConfigList SysconfigBecome = null;
    public static NSysCloisterDropItemList SysCloisterDrop = null;
    public static NSysChapterAwardList SysChapterAward = null;
    public static NSysCeremonyList SysCeremonyList = null;
    public static NSysVipAwardList SysVipAwardList = null;

    /// <summary>
    /// Nested lookup from an int key to an int key to a float array. It has no initializer here, so
    /// it stays null until assigned.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, float[]>> Skill4ConfigDict;

    public static NSysConfig SysConfig = null;

    public static NBoltInfoList BoltInfoList = null;
    public static NBuffInfoList BuffInfoList = null;
    public static NRingInfoList RingInfoList = null;
    public static NBundleInfoList BundleInfoList = null;
    public static NParameterInfo ParameterInfo = null;
    public static NSysVipList VipList = null;
    public static NSysVipFunctionList VipFunctionList = null;
    public static NSysVipFunctionData SysVipFunctionData = null;
    public static NSysRuneAttrList SysRuneAttrList = null;
    public static NSysRuneOpenSlotList SysRuneOpenSlotList = null;
    public static NSysRuneTargetList SysRuneTargetList = null;
    public static NSysWishingWellList SysWishingWellList = null;
	public static NProductInfoList ProductList = null;
	public static NFunctionInfoList FunctionList = null;
	
	public static NAIInfoList AIInfoList = null;
	public static NSysTalentInfoList SysTalentInfoList = null;
    public static NSysTalentAttrInfoList SysTalentAttrInfoList = null;

    public static NSysRankingAwardList SysRankingAwardList = null;
    public static NSysAutoJunglingList SysAutoJunglingList = null;
    public static NSysDemonTowerList SysDemonTowerList = null;
    public static NLottoAwardNoticeList LottoAwardNoticeList = null;

    public static NSysMonthVipLottoList SysMonthVipLottoList = null;

    public static NGuildRankInfo SysGuildRankList = null;
    //红包
    public static NSysRedPacket SysRedPacketList = null;

    public static NSysWeaponActorConfigList SysWeaponActorConfigList = null;
    public static NSysWeaponQualityConsumeList SysWeaponQualityConsumeList = null;
    public static NSysWeaponQualityAndLevelMaxList SysWeaponQualityAndLevelMaxList = null;
    public static NSysWeaponQualityPropertyList SysWeaponQualityPropertyList = null;
    public static NSysWeaponRankConsumeList SysWeaponRankConsumeList = null;
    public static NSysWeaponRankPropertyList SysWeaponRankPropertyList = null;
    public static NSysWeaponRankSolutionList SysWeaponRankSolutionList = null;
    public static NSysWeaponStarConsumeList SysWeaponStarConsumeList = null;
    public static NSysWeaponStarPropertyList SysWeaponStarPropertyList = null;

    public static NGuildBufferInfoList GuildBufferInfoList = null;
    public static NGuildDonateInfoList GuildDonateInfoList = null;
    public static NGuildDonateBuffInfoList GuildDonateBuffInfoList = null;
    public static NGuildBufferExpInfoList GuildBufferExpInfoList = null;
	public static NSysGuildBattleConfigList SysGuildBattleConfigList = null;
	public static NSysGuildBattlePersonRewardList SysGuildBattlePersonRewardList = null;
	public static NSysGuildBattleGradesList SysGuildBattleGradesList = null;
    public static NSysItemExchangeList SysItemExchangeList = null;
    public static NSysChestPoolList SysChestPoolList = null;
    public static NSysGrowthPlanList SysGrowthPlanList = null;
    public static NSysGrowthFoundationList SysGrowthFoundationList = null;
    public static NSysActorStarConfigList SysActorStarConfigList = null;
    public static NGuildFortList SysGuildFortList = null;
    public static NGuildRoadList SysGuildRoadList = null;
    // No data file for it is loaded yet, so the table starts empty.
    public static NSysGuildPveList SysGuildPveList = new NSysGuildPveList();
    public static NSysExtraPropertyInfoList SysExtraPropertyInfoList = null;
    public static NSysExtraPropertyConfigList SysExtraPropertyConfigList = null;

    //加载字体
    public UIFont[] loadByPath;
    public UIFont[] loadBySelf;

    public static NManagerDrop MDrop;
    public static NManagerPhase MPhase;
    public static NManagerAction MAction;
    public static NManagerAudio MAudio;
    public static NManagerBattleField MBattleField;
    public static NManagerEffect MEffect;
    public static NManagerUsefulObject MUsefulObject;
    public static NManagerDownload2 MDownload2;
    public static NManagerResources2 MResources2;
    public static NManagerCountdown ManagerCountdown;
    public static NManagerTask MTask;
    public static NManagerIntro MIntro;
    public static NManagerTimerEvent MTimerEvent;
    public static NManagerBehavior MBehavior;

    public static NSysMonthRegisterList SysMonthRgister = null;
    public static NSysComptionRankUp SysComptionrankUp = null;

    public static NBattleFieldBake BFBake;
    public static NBattleFieldTurnState BFTurnState;

    public static NDiscrete Discrete;

    public static NGestureIngame GestureIngame;

    public static NManagerScene MScene = null;
    public static NManagerLog MLog = null;
    public static NManagerNet MNet = null;
    public static NManagerNetCache MNetCache = null;

    public static NManagerLanguage MLanguage = null;

    //管理类
    public static NManagerGame MGame = null;
    public static NManagerActor MActor = null;
    public static NManagerData MData = null;

    public static NEventSystem MEventSystem = null;

    public static NSceneAssemble SceneAssemble = null;

    //随机数发生器
    public static NCustomRandom CustomRandom;

    //AI管理类
    public static NManagerAI MAI = null;

    void Awake()
    {
        // Passing the component marks its whole GameObject to survive scene loads, so these
        // managers persist for the app's lifetime.
        DontDestroyOnLoad(this);

        Instance = this;
        // Caps the frame rate at 30 and keeps the screen from dimming while the game runs.
        Shader.globalMaximumLOD = 1000;
        Application.targetFrameRate = 30;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Config is initialized before the managers are built, and language fonts after them.
        NGameConfig.InitConfig();
        InitManager();
        NGameConfig.InitLanguageTTF();

        // Calls the Android activity function "HideSplash" with no arguments.
        NUtils.CallAndroidActivityFunc("HideSplash", new object[0]);

        // When CheckDownload returns true, Awake ends here without opening the update scene.
        if(!DownloadObb.CheckDownload())
        {
            MScene.OpenUpdateScene();
        }
    }

    public static void InitManager()
    {
        // Runs on every call, before any of the guarded creations below.
        NManagerResources2.Initialize();
        if (MEventSystem == null)
        {
            MEventSystem = new NEventSystem();
        }

        if (MGame == null)
        {
            MGame = new NManagerGame();
            // InitManagerGame runs only when MGame is created, so a repeat InitManager does not
            // reinitialize it.
            MGame.InitManagerGame();
        }

        if (MData == null)
        {
            MData = new NManagerData();
            // Each manager below is created and its Init called only when its static is null;
            // existing instances are kept.
            MData.Init();
        }

        if (MLanguage == null)
        {
            MLanguage = new NManagerLanguage();
            MLanguage.Init();
        }

        if (NGlobal.SceneAssemble == null)
        {
            NGlobal.SceneAssemble = new NSceneAssemble();
        }

        if (MActor == null)
        {
            MActor = new NManagerActor();
        }

        if (MNet == null)
        {
            MNet = new NManagerNet();
            // The error handler is assigned before Init, so it is already in place when Init runs.
            MNet.HandleError = new NNetErrorImpl();
            MNet.Init();
        }

        if (MNetCache == null)
        {
            MNetCache = new NManagerNetCache();
            MNetCache.Init();
        }

        if (CustomRandom == null)
        {
            CustomRandom = new NCustomRandom();
        }

        //AI
        if (MAI == null)
        {
            MAI = new NManagerAI();
        }

        // Unlike the guarded managers above, MScene is replaced with a new instance on every call.
        MScene = new NManagerScene();

        // These static initializers have no null guard here and run again each time InitManager is
        // called.
        NEventLevelUp.Initialize();
        NManagerAnalytics.Initialize();
        NManagerPlatform.Initialize();
        NManagerDownload2.Initialize();
        NLoadResource.Initialize();
        NManagerTask.Initialize();
        NManagerTimerEvent.Initialize();
        NManagerIntro.Initialize();
        NManagerBehavior.Initialize();
        NManagerNORBELIO.Initialize();
        NManagerChannel.Initialize();
        NManagerPush.Initalize();
        NNetMock.Initialize();
        NManagerGameCenter.Initialize();
        NManagerCountdown.Initialize();
        NManagerThirdLogin.Initialize();
    }

    /// <summary>
    /// Set when the object is built and updated on each pause. A resume with no earlier pause
    /// therefore measures from construction.
    /// </summary>
    private DateTime LeaveTime =  DateTime.Now;
    public static void ShowFAQs()
    {
        // Forwards to the NManagerHelpshift instance.
        NManagerHelpshift.Instance.ShowFAQs();
    }

    public void InitGotyeSDK()
    {
    }

    //点击登入时初始化LeanCloudChat
    public void InitLeanCloudChat()
    {
        // The object name check keeps only one chat client; a second call does nothing while it
        // exists.
        if (GameObject.Find("NLeanCloud") == null)
        {
            Debug.Log("InitLeanCloudChat");
            GameObject go = new GameObject("NLeanCloud");
            NManagerLeanCloud client = go.AddComponent<NManagerLeanCloud>();
            // Stores the new client on MGame so that other code can reach it; MGame must already
            // exist, which InitManager ensures.
            NGlobal.MGame.ManagerLeanCloud = client;
            // Keeps the chat object alive across scene loads, and this is what lets the name check
            // above find it later.
            DontDestroyOnLoad(go);
        }
    }

    [NoToLua]
    void OnApplicationPause(bool  pauseStatus)
    {
        // false means the app is returning from the background; true means it is leaving and only
        // the time is recorded.
        if (pauseStatus == false)
        {
           
            NDebug.LogWarning("phone recover from background, time = {0}" , DateTime.Now);
            // Reconnection is considered only when chat is enabled and the config table is loaded,
            // because the threshold comes from SysConfig.
            if (MGame.IsOpenChat && SysConfig != null)
            {
                //只在大厅或游戏场景才做聊天服务器重连
                if (NContainerLobby.Instance != null || NContainerGame.Instance != null)
                {
                    // The threshold is read in minutes and compared with time away: with a value
                    // of 5, 7 minutes away triggers a reconnect, while exactly 5 does not, since
                    // the test is strictly greater.
                    int recontime = NGlobal.SysConfig.GetIntConfigValue("chat_leancloud_reconnection_minute");
                    if ((DateTime.Now - LeaveTime).TotalMinutes > recontime)
                    {
                        NDebug.LogWarning("leancloud overtime in background, so just reconnection");
                        NManagerLeanCloud.RecoverConnection();
                    }
                }
                  

            }
        }
        else
        {
            // Records when the app left, for the elapsed-time check on resume.
            LeaveTime = DateTime.Now;
            NDebug.LogWarning("phone switch to background, time = {0}",  LeaveTime);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Pumps the network manager once per frame; the call is skipped while MNet is null.
        if (MNet != null)
        {
            MNet.Update();
        }

    }
};
