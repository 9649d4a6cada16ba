/*
 * Runs the in-battle UI as one container that loads every HUD, menu and result prefab in Awake,
 * then waits in a coroutine until the battlefield is ready before choosing which views to overlay
 * for the current game type. Battle systems call its public methods to push updates for blood,
 * turns, drops, combos, stage changes and guild boss damage, which it forwards to the matching
 * child panel. Floating gold icons, hit numbers, skill textures and monster speech bubbles are
 * pooled in queues and handed out by Get methods and returned by Recover methods. A group of
 * UIGuide methods keeps round, phase and turn counters for the tutorial system and routes each
 * step's finish callback through HandleIntro, which may hold it until CompleteIntro is called.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

//游戏界面视图容器
public class NContainerGame : NViewContainerBase
{
    public int selfPlayerIndex = -1;
    /// <summary>
    /// Seconds left before defenders repeat their waiting speech; Update counts it down and resets
    /// it to 4.0 each time it reaches zero.
    /// </summary>
    public float waitPlayerTime = 4.0f;
    /// <summary>
    /// -9999.0 marks that no boss HP has been cached yet, so the first GetGuildBossBlood call
    /// caches the live HP instead of reporting damage.
    /// </summary>
    private float guildBossBlood = -9999.0f;
    /// <summary>
    /// The last ranking from the server, sorted by ShowRank; SyncGuildBossBlood compares each new
    /// server total against it to work out the damage done since the previous sync.
    /// </summary>
    private List<GuildPvePlayerDamage> listPlayerDamages = new List<GuildPvePlayerDamage>();

    //银币队列
    public Queue<NGoldItem> goldQueue = new Queue<NGoldItem>();
    //伤害数值队列
    public Queue<NNumItem> numObjQueue = new Queue<NNumItem>();
    //技能合成飘星
    public Queue<UITexture> skillObjQueue = new Queue<UITexture>();
    //怪物喊话
    public Queue<NMonsterSpeakItem> monsterSpeak = new Queue<NMonsterSpeakItem>();

    //当前拥有活动的怪物喊话 默认应该是1
    private int monsterSpeakNum = 1;

    public UnityEngine.Camera m_pUICam;                       //NGUI上的UI摄像机
    public NFakeGesture fakeGesture;                          //推摇杆的假手势

    [HideInInspector]
    private NUIPlayerControl playercontrol;                   //界面操控界面
    private NUIGameMenu gamemenu;                             //游戏菜单界面
    private NUIDropReward dropreward;                         //掉落物界面
    private NUIStageType stageType;                           //提示阶段
    private NUIGameUIPanel gameUIpanel;                       //加速和筛子界面
    [HideInInspector]
    public NUIPanelBoss panelBoss;                            //简介界面
    private NUIPanelCombo panelCombo;                         //Combo界面
    private NUIBarrageSelect barrageSelect;                   //弹幕选择界面
    private NUIBarrage barrage;                               //弹幕
    private NUIPVPBlood pvpblood;
    [HideInInspector]
    public NUIInputControl inputControl;                      //操作输入界面
    [HideInInspector]
    public NUIGuilderDamageShow guildDamageShow;              //公会战伤害显示

    [HideInInspector]
    public NUIAPVPPerPhase uiAPVPBeginPhase;
    [HideInInspector]
    public NUIAPVPPerPhase uiAPVPEndPhase;

    /// <summary>
    /// Read and written through GameDiffType; UIGuideCollideDiff sets it for one HandleIntro call
    /// and then puts it back to -1.
    /// </summary>
    private int m_iActorType = -1;//1 == 技能合成压制，2 == 弱点压制
    /// <summary>
    /// Maps a tutorial intro id to the GameRound it was recorded in; IntroRound returns -1 for ids
    /// that were never recorded.
    /// </summary>
    private Dictionary<int, int> m_introRoundMap = new Dictionary<int, int>();

    private int m_roundLimit;
    /// <summary>
    /// Stored zero-based by UpdateTurn; the CurrentRound getter adds one, so UpdateTurn(0) makes
    /// CurrentRound read 1.
    /// </summary>
    private int m_currentRound;
    /// <summary>
    /// Set only by the boss stage states in ChangeStageState; until then UpdateTurn does nothing.
    /// </summary>
    private bool isboss;
    public bool isdrop;
    /// <summary>
    /// Makes sure the boss panel is overlaid only once for this container, however many times
    /// ESS_BossUI arrives.
    /// </summary>
    private bool isshowBossUI;
    /// <summary>
    /// Filled in by LateStart after the battlefield is ready, so IsBossLevel returns false before
    /// then.
    /// </summary>
    private NMapInfo mapinfo;

    public float hitAllNumber;//场上单挑所有数值
    public bool isShowWaiting;//是否显示提示

    public static NContainerGame Instance
    {
        // Casts the shared base instance, so this is null when the current container is not an
        // NContainerGame.
        get { return _instance as NContainerGame; }
    }

    public NUIPlayerControl playerControl
    {
        get
        { return playercontrol; }
    }

    public NUIPVPBlood pvpBlood
    {
        get
        { return pvpblood; }
    }

    public int RoundLimit
    {
        get { return m_roundLimit; }
        set { m_roundLimit = value; }
    }

    public int CurrentRound
    {
        get { return m_currentRound + 1; }
        set { m_currentRound = value; }
    }

    public bool IsBossPhase
    {
        get { return this.isboss; }
    }

    /// <summary>
    /// Reads the cached map info, so it only answers true once LateStart has finished waiting and
    /// stored it.
    /// </summary>
    public bool IsBossLevel()
    {
        if (this.mapinfo == null)
        {
            return false;
        }
        return this.mapinfo.BossType == BossType.BossType_Boss; ;
    }

    /// <summary>
    /// Picks the normal, elite or nightmare level package from the selected map's type; any other
    /// map type, or a level with no data, gives false, and only a star value of exactly 3 gives
    /// true.
    /// </summary>
    public bool Is3Star()
    {
        NMapInfo mapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];

        LevelData levelData = null;

        if (mapInfo.type == (int)MapType.MapType_Normal)
        {
            levelData = NGlobal.MGame.LevelInfoPackage.GetLevelData(NGlobal.MGame.SelectLevelID);
        }
        else if (mapInfo.type == (int)MapType.MapType_Elite)
        {
            levelData = NGlobal.MGame.LevelElitePackage.GetLevelData(NGlobal.MGame.SelectLevelID);
        }

        else if (mapInfo.type == (int)MapType.MapType_Nightmare)
        {
            levelData = NGlobal.MGame.LevelNightmarePackage.GetLevelData(NGlobal.MGame.SelectLevelID);
        }

        if (levelData == null)
        {
            return false;
        }

        return levelData.Star == 3;
    }

    /// <summary>
    /// Loads every in-game prefab up front and keeps the components it needs. The numeric argument
    /// differs by view: 0 for the HUD pieces, 8900 to 9700 for input, barrage, menu, damage display
    /// and result screens. Result screens are registered under a name with no component kept,
    /// because they are later opened only by that name through OverLayerView.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        GameObject gamePane = null;

        this.isShowWaiting = false;
        //LOAD个人操作界面
        this.monsterSpeakNum = 1;
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIPlayerControl", new Vector3(0.0f, 10.0f, 0.0f), 0, EViewAnchorSide.EAS_BOTTOM);
        this.playercontrol = gamePane.GetComponent<NUIPlayerControl>();
        //LOAD菜单界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIGameMenu", Vector3.zero, 9500, EViewAnchorSide.EAS_CENTER);
        this.gamemenu = gamePane.GetComponent<NUIGameMenu>();
        //LOAD掉落物界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIDropReward", new Vector3(0.0f, 10.0f, 0.0f), 0, EViewAnchorSide.EAS_BOTTOM);
        this.dropreward = gamePane.GetComponent<NUIDropReward>();
        //LOAD提示阶段界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIStageType", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        this.stageType = gamePane.GetComponent<NUIStageType>();
        //LOAD加速和筛子界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIGameUIPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        this.gameUIpanel = gamePane.GetComponent<NUIGameUIPanel>();
        //LOAD Combo界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIPanelCombo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        this.panelCombo = gamePane.GetComponent<NUIPanelCombo>();
        //LOAD简介界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIPanelBoss", Vector3.zero, 0, EViewAnchorSide.EAS_TOP);
        this.panelBoss = gamePane.GetComponent<NUIPanelBoss>();
        //LOAD弹幕界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIBarrage", Vector3.zero, 9000, EViewAnchorSide.EAS_CENTER);
        this.barrage = gamePane.GetComponent<NUIBarrage>();
        //LOAD弹幕选择界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIBarrageSelect", Vector3.zero, 9100, EViewAnchorSide.EAS_BOTTOM);
        this.barrageSelect = gamePane.GetComponent<NUIBarrageSelect>();
        //LOAD pvp血量界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIPVPBlood", Vector3.zero, 0, EViewAnchorSide.EAS_TOP);
        this.pvpblood = gamePane.GetComponent<NUIPVPBlood>();
        //LOAD操作界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIInputControl", Vector3.zero, 8900, EViewAnchorSide.EAS_CENTER);
        this.inputControl = gamePane.GetComponent<NUIInputControl>();

        RegisterViewBaseByPerfabPath("UIResultVictory", "UI/inGame/UIResultVictory", Vector3.zero, 9600, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UIResultFailure", "UI/inGame/UIResultFailure", Vector3.zero, 9600, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UIResultQuit", "UI/inGame/UIResultQuit", Vector3.zero, 9600, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UIResultEnd", "UI/inGame/UIResultEnd", Vector3.zero, 9600, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UIAnylizeData", "UI/inGame/UIAnylizeData", Vector3.zero, 9700, EViewAnchorSide.EAS_CENTER);

        //LOAD竞技pk战阶段界面
        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIAPVPBeginPhase", Vector3.zero, 9600, EViewAnchorSide.EAS_CENTER);
        this.uiAPVPBeginPhase = gamePane.GetComponent<NUIAPVPPerPhase>();

        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIAPVPEndPhase", Vector3.zero, 9600, EViewAnchorSide.EAS_CENTER);
        this.uiAPVPEndPhase = gamePane.GetComponent<NUIAPVPPerPhase>();

        gamePane = RegisterViewBaseByPerfabPath("UI/inGame/UIGuilderDamageShow", Vector3.zero, 9000, EViewAnchorSide.EAS_CENTER);
        this.guildDamageShow = gamePane.GetComponent<NUIGuilderDamageShow>(); 
    }

    protected override void Start()
    {
        base.Start();

        // View setup waits in a coroutine because battlefield data may not be loaded yet when
        // Start runs.
        StartCoroutine(LateStart());
    }

    /// <summary>
    /// Drops every pending network push and empties the gold, hit number and skill pools, so pooled
    /// objects are not handed out after the container is gone.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();

        NGlobal.MNet.CleanAllPush();

        goldQueue.Clear();
        numObjQueue.Clear();
        skillObjQueue.Clear();
    }

    //延迟事件 等待战场数据生效后开始进行其他数据相关界面控制
    private IEnumerator LateStart()
    {
        // Polls once a frame until the battlefield bytes are read and then until a battle state
        // with a real side exists; everything below reads that state and the level scene data.
        while (!NGlobal.MBattleField.CompleteReadBytes)
        {
            yield return null;
        }

        while (NGlobal.MBattleField.BattleFieldState == null || NGlobal.MBattleField.BattleFieldState.ThisActorSide == EActorSide.EAS_None)
        {
            yield return null;
        }

        if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_MPVE) )
        {
            // In multiplayer PVE, each actor sync from the server refreshes the player item
            // colours and names through PlayControlDelegate.
            NMultiPlayerState multiplayerstate = NGlobal.MBattleField.BattleFieldState as NMultiPlayerState;
            multiplayerstate.DGSyncActor += PlayControlDelegate;
        }

        this.mapinfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];

        NIntent intent = new NIntent();
        intent.Push("LoadingLobby", false);
        intent.Push("LoadingType", (int)EFightLoadingType.CromatronPicture);
        // Opens the loading screen with the lobby flag off and the picture loading type before the
        // battle views are shown.
        OpenLoading(intent);

        NIntent intentToPlayerControlUI = new NIntent();
        intentToPlayerControlUI.Push("realChatRoomId", NGlobal.MGame.MPVEPackage.RealChatRoomId);//聊天室频道

        // These five views are shown for every game type; the player control view also receives
        // the chat room id.
        OverLayerView("UIPlayerControl", intentToPlayerControlUI);
        OverLayerView("UIDropReward");
        OverLayerView("UIGameUIPanel");
        OverLayerView("UIStageType");
        OverLayerView("UIPanelCombo");

        //PVP1V1不显示，操作
        if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_PVP) ||
            NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_PVPVideo) ||
            NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_APVP) ||
            NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_APVPVideo))
        {
            // PVP, APVP and their replay types show only the opponent's blood bar, with no input
            // control view.
            this.OverLayerView("UIPVPBlood");
        }
        else if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_PVPTest))
        {
            this.OverLayerView("UIPVPBlood");
            this.OverLayerView("UIInputControl");
        }
        else if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_GodRoad) || NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_Cloister)
                 || NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_MPVP))
        {
            // PVPTest, GodRoad, Cloister and MPVP show both the opponent's blood bar and the input
            // control view.
            this.OverLayerView("UIPVPBlood");
            this.OverLayerView("UIInputControl");
        }
        else
        {
            //ntutorial 把新手引导都放到操作界面，对于没有操作界面的新手引导有新手引导的UI来做压制
            this.OverLayerView("UIInputControl");
            // Every other game type gets the input control; online games add the barrage view, and
            // offline guild PVE adds the guild damage display instead.
            if (NGlobal.MGame.IsOnline)
            {
                this.OverLayerView("UIBarrage");
            }
            else if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_GuildPVE))
            {
                this.OverLayerView("UIGuilderDamageShow");
            }
        }
    }

    /// <summary>
    /// The synced player dictionary is not read; each sync only triggers a refresh of colours and
    /// names.
    /// </summary>
    void PlayControlDelegate(Dictionary<string, NMultiPlayer> pDict)
    {
        playercontrol.SetPlayerItemColorAndName();
    }

    #region -Menu-
    //打开游戏菜单
    public void OpenMenu(NIntent panelData)
    {
        // 背景音乐适度降低
        NGlobal.MAudio.BGMVolume(NGlobal.ParameterInfo.BGMPauseVolume);

        // Bit 2 of the battlefield control state marks the menu as open; HandleIntro clears the
        // same bit when it closes the menu for a tutorial.
        NGlobal.MBattleField.ControlState |= 2;
        gamemenu.OpenPanel(panelData);
        NDebug.LogError("OpenMenu gamemenu.gameObject.activeSelf == {0}  1", 
            gamemenu.gameObject.activeSelf.ToString());

        gamemenu.gameObject.SetActive(true);

        NDebug.LogError("OpenMenu gamemenu.gameObject.activeSelf == {0}  2",
            gamemenu.gameObject.activeSelf.ToString());
    }

    //关闭游戏菜单
    public void CloseMenu()
    {
        gamemenu.ClosePanel();

        NDebug.LogError("CloseMenu gamemenu.gameObject.activeSelf == {0}  1",
            gamemenu.gameObject.activeSelf.ToString());
        gamemenu.gameObject.SetActive(false);
        NDebug.LogError("CloseMenu gamemenu.gameObject.activeSelf == {0}  2",
            gamemenu.gameObject.activeSelf.ToString());
    }
    #endregion

    #region -SyncPacket-
    /// <summary>
    /// Throughout this class a true attack flag targets the player's own control panel and false
    /// targets the opponent's PVP blood panel.
    /// </summary>
    public void SyncUseSkill(int index, bool attack)
    {
        if (attack)
        {
            playercontrol.SyncUseSkill(index);
        }
        else
        {
            pvpblood.SyncUseSkill(index);
        }
    }
    #endregion

    #region -弹幕-
    /// <summary>
    /// Only toggles the selection panel's GameObject; the barrage view itself is controlled by
    /// SetBarrage.
    /// </summary>
    public void SetBarrageSelect(bool open = true)
    {
        barrageSelect.gameObject.SetActive(open);
    }

    public void SetBarrageText(int index, int key)
    {
        barrage.AddText(index, key);
    }

    public void SetBarrageBtnState()
    {
        playercontrol.SetBarrageButtonState();
    }
    #endregion

    /// <summary>
    /// Does nothing unless isShowWaiting has been turned on elsewhere.
    /// </summary>
    private void Update()
    {
        if (!this.isShowWaiting)
        {
            return;
        }

        // Only these four level types use the waiting speech; for any other type the flag is
        // switched off, so this check stops running.
        if (NGlobal.MGame.SelectLevelType == LevelType.LevelType_Predateurs ||
            NGlobal.MGame.SelectLevelType == LevelType.LevelType_GuildPVE||
            NGlobal.MGame.SelectLevelType == LevelType.LevelType_Normal ||
            NGlobal.MGame.SelectLevelType == LevelType.LevelType_GuildSmallBoss)
        {
            waitPlayerTime -= Time.deltaTime;
            if (waitPlayerTime <= 0)
            {
                // Resets the countdown and the active speech count to 1 before making each pawn
                // and boss in the defence list show its waiting speech; defenders of other actor
                // kinds are skipped.
                waitPlayerTime = 4.0f;
                NContainerGame.Instance.MonsterSpeakNum = 1;
                foreach (NActor monster in NGlobal.MPhase.ActorGroup.DefenceList)
                {
                    if (monster is NActorPawn)
                    {
                        NActorPawn pawnmonsterr = (monster as NActorPawn);
                        pawnmonsterr.ShowMonsterSpeak(ESpeakType.ESpeak_Waiting, true);
                    }
                    else if (monster is NActorBoss)
                    {
                        NActorBoss bossmonsterr = (monster as NActorBoss);
                        bossmonsterr.ShowMonsterSpeak(ESpeakType.ESpeak_Waiting, true);
                    }
                }
            }
        }
        else
        {
            this.isShowWaiting = false;
        }
    }

    /// <summary>
    /// 获取公会boss血量
    /// </summary>
    /// <returns></returns>
    public float GetGuildBossBlood()
    {
        if (NGlobal.MPhase.ActiveBoss == null)
        {
            NDebug.LogError("SyncGuildBossBlood Error!");
            return 0.0f;
        }
        if (this.guildBossBlood.Equals(-9999.0f))
        {
            this.guildBossBlood = NGlobal.MPhase.ActiveBoss.HP;
        }
        float deltaHp = this.guildBossBlood - NGlobal.MPhase.ActiveBoss.HP;
        this.guildBossBlood = 0.0f;
        return deltaHp;
    }

    /// <summary>
    /// Sends the boss HP lost since the last sync to the server, and in the reply takes the
    /// server's boss HP as the new cached value, shows each other player's new damage, and
    /// refreshes the ranking.
    /// </summary>
    public void SyncGuildBossBlood(InfoDelegate finish)
    {
        if (NGlobal.MPhase.ActiveBoss == null)
        {
            NDebug.LogError("SyncGuildBossBlood Error!");
            return;
        }
        int deltaHp = (int)GetGuildBossBlood();

        // Runs when the server reply arrives, not during this call.
        Callback<SyncGuildPveBloodResponse> fun = delegate(SyncGuildPveBloodResponse response)
        {
            NGlobal.MPhase.ActiveBoss.SyncGuildBossHp(response.BossHp);
            this.guildBossBlood = NGlobal.MPhase.ActiveBoss.HP;

            List<string> names = new List<string>();
            List<int> damages = new List<int>();
            for (int i = 0; i < response.PlayerDamgeCount; i++)
            {
                bool findPlayer = false;
                int index = -1;
                for (int j = 0; j < this.listPlayerDamages.Count; j++)
                {
                    // A previous entry matches only if it has the same user id and is not the
                    // local player, so the local player never reaches the branch below.
                    if (this.listPlayerDamages[j].Userid == response.PlayerDamgeList[i].Userid
                        && this.listPlayerDamages[j].Userid != NGlobal.MGame.UserID)
                    {
                        findPlayer = true;
                        index = j;
                        break;
                    }
                }
                if (findPlayer)
                {
                    // The result is the server's new total minus the previous total. Example:
                    // stored 300, server 500 gives 200. Entries with no change produce no popup.
                    int damage = response.PlayerDamgeList[i].Playerdamage - this.listPlayerDamages[index].Playerdamage;
                    if (damage != 0)
                    {
                        string name = NManagerLanguage.TextByKeyAndValue("showdamage_ingame", this.listPlayerDamages[index].Playername);
                        names.Add(name);
                        damages.Add(damage);
                    }
                }
                else
                {
                    // A player missing from the previous ranking is shown with their full server
                    // total as damage; the local player is skipped here as well.
                    if (response.PlayerDamgeList[i].Userid != NGlobal.MGame.UserID)
                    {
                        string name = NManagerLanguage.TextByKeyAndValue("showdamage_ingame", response.PlayerDamgeList[i].Playername);
                        names.Add(name);
                        damages.Add(response.PlayerDamgeList[i].Playerdamage);
                    }
                }
            }
            this.guildDamageShow.ShowDamage(names, damages);
            // Must come after the damage loop, because ShowRank replaces listPlayerDamages with
            // this reply's totals, which the next sync will compare against.
            this.ShowRank(response.PlayerDamgeList.ToList());

            // The finish callback is only called while the boss is still alive; after its death
            // the sync chain ends here.
            if (NGlobal.MPhase.ActiveBoss != null && NGlobal.MPhase.ActiveBoss.CurState != EActorState.EAS_Dead)
            {
                finish();
            }
        };

        NRequest.RequestSyncGuildPveBlood(deltaHp, fun);
    }

    /// <summary>
    /// Copies the server list into listPlayerDamages, sorts it by the Playerdamage property using
    /// NManagerGame.ListSort, and passes the sorted list to the damage display.
    /// </summary>
    public void ShowRank(List<GuildPvePlayerDamage> list)
    {
        this.listPlayerDamages.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            this.listPlayerDamages.Add(list[i]);
        }
        List<SortProperty> sortList = new List<SortProperty>();
        sortList.Add(new SortProperty("Playerdamage", false));
        NManagerGame.ListSort(this.listPlayerDamages, sortList);
        this.guildDamageShow.ShowRank(this.listPlayerDamages);
    }

    //ntutorial 设置弹幕是否开启
    public void SetBarrage(bool open = true)
    {
        // Hides or shows the barrage only through its alpha; the view stays active.
        barrage.Alpha = open ? 1.0f : 0.0f;
    }

    //掉血
    public void BloodUpdate(float curblood, float maxblood, bool attack)
    {
        if (attack)
        {
            float rate = curblood / maxblood;

            if (curblood < NConstValue.MinE)
            {
                rate = 0.0f;
            }

            playercontrol.trackslider.CurBloodValue = rate;
            playercontrol.m_pBloodLabel.text = string.Format("{0} / {1}", (int)curblood, (int)maxblood);
        }
        else
        {
            float rate = curblood / maxblood;

            if (curblood < NConstValue.MinE)
            {
                rate = 0.0f;
            }

            pvpblood.trackslider.CurBloodValue = rate;
            pvpblood.m_pBloodLabel.text = string.Format("{0} / {1}", (int)curblood, (int)maxblood);
        }
    }

    //开始战斗显示血条
    public void BloodShow()
    {
        if (playercontrol != null)
        {
            playercontrol.trackslider.isshow = true;
        }

        if (pvpblood != null)
        {
            pvpblood.trackslider.isshow = true;
        }
    }

    //通关
    public void PassPhaseShow()
    {
        if (playercontrol != null)
        {
            playercontrol.passPhaseAni.Play();
        }
    }

    //boss回合倒计时显示更新
    public void UpdateTurn(int curTurn)
    {
        if (!isboss)
        {
            return;
        }

        NMapInfo mapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];

        // The guide level and the penglai boss type have no countdown.
        if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_Guide) || mapInfo.BossType.Equals(BossType.BossType_penglai))
        {// skip 新手引导关、蓬莱
            return;
        }

        int cRound = this.RoundLimit - curTurn;
        m_currentRound = curTurn;

        if (NGlobal.MBattleField.BattleFieldState.GameType != EGameType.EGT_Practice &&
            NGlobal.MBattleField.BattleFieldState.GameType != EGameType.EGT_BeCome && !NGlobal.MGame.IsOnline)
        {
            if (cRound > 0)
            {
                stageType.m_nextLabel.gameObject.SetActive(true);
                stageType.m_nextLabel.text = NManagerLanguage.TextByKeyAndValue(2135, cRound);    //距离强制Boss出现的回合数
            }
            else if (cRound == 0)
            {
                stageType.m_nextLabel.gameObject.SetActive(true);
                stageType.m_nextLabel.text = NManagerLanguage.TextByKeyAndValue(2136);    //BOSS 即将来临
            }
            else
            {
                stageType.m_nextLabel.gameObject.SetActive(false);
                stageType.m_nextLabel.text = string.Empty;
            }
        }

        playercontrol.SetRankNum(cRound, this.SetRankNumColor(cRound));
    }

    /// <summary>
    /// Pads one-digit counts with a leading zero and clamps zero or negative counts to "00".
    /// Example: 7 gives "07", 12 gives "12", -2 gives "00".
    /// </summary>
    private string ShowRankNum(int rankNum)
    {
        string str = string.Empty;
        if (rankNum <= 0)
        {
            str = "00";
        }
        else
        {
            if (rankNum < 10)
            {
                str = string.Format("0{0}", rankNum);
            }
            else
            {
                str = rankNum.ToString();
            }
        }
        return str;
    }

    /// <summary>
    /// Zero and negative counts fall into the red case as well.
    /// </summary>
    private Color SetRankNumColor(int curRankNum)
    {
        Color targetCol = new Color(0, 0, 0);
        //3回合以内红色，4，5黄色，5以上绿色
        if (curRankNum <= 3)
        {
            targetCol = Color.red;
        }
        else if (curRankNum <= 5)
        {
            targetCol = Color.yellow;
        }
        else
        {
            targetCol = Color.green;
        }

        return targetCol;
    }

    #region -Game-
    /// <summary>
    /// Each Get method returns a pooled object when the queue has one and otherwise asks the game
    /// UI panel to create a new one; objects handed back through the Recover methods are reused.
    /// </summary>
    public UITexture GetSkillObj()
    {
        if (skillObjQueue.Count > 0)
        {
            return skillObjQueue.Dequeue();
        }

        UITexture textObj = gameUIpanel.CreateSkillItem();
        return textObj;
    }

    public NGoldItem GetGold()
    {
        if (goldQueue.Count > 0)
        {
            return goldQueue.Dequeue();
        }

        NGoldItem item = gameUIpanel.CreateGoldItem();
        return item;
    }

    public NNumItem GetHitNum()
    {
        if (numObjQueue.Count > 0)
        {
            return numObjQueue.Dequeue();
        }

        NNumItem item = gameUIpanel.CreateHitNumObj();
        return item;
    }

    public NMonsterSpeakItem GetMonsterSpeak()
    {
        if (monsterSpeak.Count > 0)
        {
            return monsterSpeak.Dequeue();
        }

        NMonsterSpeakItem item = gameUIpanel.CreateMonsterSpeakObj();
        return item;
    }

    //回收伤害数值
    public void RecoverHitNum(NNumItem obj)
    {
        numObjQueue.Enqueue(obj);
    }

    public void RecoverMonsterSpeak(NMonsterSpeakItem obj)
    {
        monsterSpeak.Enqueue(obj);
    }

    //回收银币
    public void RecoverGold(NGoldItem obj)
    {
        goldQueue.Enqueue(obj);
    }

    //以银币特效做掉落
    //src:起始点
    //goldvalue:增加的银币值
    //localScale:缩放
    public void MoveGoldIcon(Vector3 src, int goldvalue, Vector3 localScale)
    {
        Vector3 dest = dropreward.m_pDropIcon[0].transform.position;

        gameUIpanel.MoveTrailGoldItem(src, dest, localScale, 2.0f, goldvalue);
    }

    #endregion

    public int MonsterSpeakNum
    {
        set { monsterSpeakNum = value; }
        get { return monsterSpeakNum; }
    }

    //---掉落物---
    public void AddDrop(int count, int type)
    {
        if (count == 0)
        {
            return;
        }

        if (type == 0)
        {
            dropreward.AddGold(count);
            dropreward.goldAni.Play("Ranklimit");
        }
        else
        {
            dropreward.AddItem(count);
        }
    }

    public void AddCombo()
    {
        // Each call passes 1 to the combo panel.
        panelCombo.SetCombo(1);
    }

    public NUITreasure FindTreasureUI()
    {
        return dropreward.FindTreasure();
    }

    public void HideCombo()
    {
        panelCombo.SetActive(false);
    }

    public void TurnShowPhaseLabel(int phaseIndex, int allphase)
    {
        dropreward.SetPhaseLabel(phaseIndex, allphase);
    }

    public void InitTurn()
    {
        panelCombo.InitTurn();
    }

    public void UpdateTurnCount(int turnCount)
    {
        panelCombo.UpdateTurnCount(turnCount);
    }

    public void InitPVPTimer(float timer)
    {
        this.panelCombo.InitPvpTimer((int)timer);
    }

    public void ClosePVPTimer()
    {
        this.panelCombo.ClosePvpTimer();
    }

    public void ShowPVPTimerLabel(float timer)
    {
        this.panelCombo.SetPvpTimer((int)timer);
    }

    //---英雄回合---
    //加入不同类型ActorControl判断
    public void BeginTurn(int activeindex, bool attack = true)
    {
        if (attack)
        {
            playercontrol.ChangeCurrentIndex(activeindex);
        }
        else
        {
            pvpblood.ChangeCurrentIndex(activeindex);
        }
    }
    public void ResetTurn()
    {
        playercontrol.CloseCurrentIndex();
        // The opponent's current index is also closed only when the game type's enum value has the
        // 32 bit set.
        if (((int)NGlobal.MBattleField.BattleFieldState.GameType & 32) > 0)
        {
            pvpblood.CloseCurrentIndex();
        }
    }
    //增加英雄的攻击节点
    public void SetHeroAttack(int actorindex, float angerCd, bool attack)
    {
        if (attack)
        {
            playercontrol.ChangeHeroAttack(actorindex, angerCd);
        }
        else
        {
            pvpblood.ChangeHeroAttack(actorindex, angerCd);
        }
    }
    //已经被NUIActor2.cs:ResetCd()使用到了
    public void SetHeroASkill(int actorindex)
    {
        playercontrol.SetHeroASkill(actorindex);
    }

    public UIPanel GetRootPanel()
    {
        return playercontrol.group;
    }

    //NGUI检测
    public Vector3 NGUIPointToWorld(Vector3 vNGUIPos)
    {
        Vector3 screenPos = m_pUICam.WorldToScreenPoint(vNGUIPos);
        screenPos.z = 0.0f;
        return UnityEngine.Camera.main.ScreenToWorldPoint(screenPos);
    }

    //NGUI检测
    public Vector3 WorldToNGUIPoint(Vector3 vWorldPos)
    {
        // The reverse path: main camera world to screen, z zeroed, then into the NGUI camera's
        // world space.
        Vector3 screenPos = UnityEngine.Camera.main.WorldToScreenPoint(vWorldPos);
        screenPos.z = 0.0f;
        return this.m_pUICam.ScreenToWorldPoint(screenPos);
    }

    //ScreenToNGUIPoint
    public Vector3 ScreenToNGUIPoint(Vector3 screenPos)
    {
        return this.m_pUICam.ScreenToWorldPoint(screenPos);
    }

    //NGUIToScreenPoint
    public Vector3 NGUIToScreenPoint(Vector3 nguiPos)
    {
        return this.m_pUICam.WorldToScreenPoint(nguiPos);
    }

    //---战斗阶段---
    public void ChangeStageState(EStageState eState)
    {
        // Stage states are routed to the stage hint view; boss states also mark the boss phase and
        // start the countdown, and the four end states lower the background music, show blood bars
        // and open their result view.
        switch (eState)
        {
            case EStageState.ESS_None:
                stageType.CloseAll();
                break;
            case EStageState.ESS_TurnAttack:
                stageType.SetActiveByStage(eState);
                BloodShow();
                break;
            case EStageState.ESS_TurnDefence:
                stageType.SetActiveByStage(eState);
                BloodShow();
                break;
            case EStageState.ESS_StageStart:
                stageType.SetActiveByStage(eState);
                break;
            case EStageState.ESS_PracticeBoss:
                stageType.SetActiveByStage(eState);
                // isboss has to be set before UpdateTurn(0), which returns at once when it is
                // false.
                isboss = true;
                UpdateTurn(0);
                break;
            case EStageState.ESS_BossWarning:
                stageType.SetActiveByStage(eState);
                isboss = true;
                UpdateTurn(0);
                break;
            case EStageState.ESS_BossLeave:
                stageType.SetActiveByStage(eState);
                break;
            case EStageState.ESS_BossUI:
                // Only the first ESS_BossUI overlays the boss panel; later ones do nothing.
                if (!isshowBossUI)
                {
                    isshowBossUI = true;
                    OverLayerView("UIPanelBoss");
                }
                break;

            case EStageState.ESS_MPVEMyTurn:
                stageType.SetActiveByStage(eState);
                break;
            case EStageState.ESS_Win:
                // 背景音乐适度降低
                NGlobal.MAudio.BGMVolume(NGlobal.ParameterInfo.BGMPauseVolume);

                BloodShow();

                string winsound = "battlewin";
                if (!string.IsNullOrEmpty(winsound))
                {
                    // The clip is baked before it is played with the audio clip type.
                    NGlobal.MAudio.BakeAudio(new string[] { winsound });
                    NGlobal.MAudio.PlayAudio(winsound, EAudioType.EAT_AudioClip);
                }

                OverLayerView("UIResultVictory");      //战斗胜利
                break;
            case EStageState.ESS_Lose:
                // 背景音乐适度降低
                NGlobal.MAudio.BGMVolume(NGlobal.ParameterInfo.BGMPauseVolume);

                BloodShow();

                string losesound = "battlelose";
                if (!string.IsNullOrEmpty(losesound))
                {
                    NGlobal.MAudio.BakeAudio(new string[] { losesound });
                    NGlobal.MAudio.PlayAudio(losesound, EAudioType.EAT_AudioClip);
                }

                OverLayerView("UIResultFailure");      //失败
                break;
            case EStageState.ESS_Quit:
                // 背景音乐适度降低
                NGlobal.MAudio.BGMVolume(NGlobal.ParameterInfo.BGMPauseVolume);

                BloodShow();

                OverLayerView("UIResultQuit");        //退出
                break;
            case EStageState.ESS_End:
                // 背景音乐适度降低
                NGlobal.MAudio.BGMVolume(NGlobal.ParameterInfo.BGMPauseVolume);

                BloodShow();

                OverLayerView("UIResultEnd");        //结束
                break;
            default:
                break;
        }
    }

    #region 网络监听
    /// <summary>
    /// On a game socket close push, both the lobby and game connections are closed and a one-button
    /// dialog is shown whose button opens the lobby scene.
    /// </summary>
    public override void GameSocketCloseLocalPush(string name, NRpcParams results)
    {
        NManagerNet.Instance.CloseConnect(NManagerNet.ENetType.Lobby);
        NManagerNet.Instance.CloseConnect(NManagerNet.ENetType.Game);

        if (NContainerGame.Instance != null)
        {
            string text = NManagerLanguage.TextByKeyAndValue("online_error_neterror");
            NContainerGame.Instance.CreateInfo(text, EMessageType.EMT_ONEBTN,
                () =>
                {
                    NGlobal.MScene.OpenLobbyScene();
                },
                null);
        }
    }
    #endregion

    //New相关--
    public int GameRound
    { get; set; }
    public int GamePhase
    { get; set; }
    public int GameTurnStartCount
    { get; set; }
    public int GameTurnState
    { get; set; }
    /// <summary>
    /// True only while the callback that UIGuildPlayMe passed to HandleIntro has not run yet; other
    /// guide steps set it back to false.
    /// </summary>
    public bool GamePlayMe
    { get; private set; }
    public bool GameEnd
    { get; set; }
    public bool GameResult
    { get; set; }
    public bool GameFSkill
    { get; set; }
    public bool GameWeakPoint
    { get; set; }
    public int GameDiffType
    {
        get { return m_iActorType; }
        set { m_iActorType = value; }
    }

    public int IntroRound(int introId)
    {
        if (m_introRoundMap.ContainsKey(introId))
        {
            return m_introRoundMap[introId];
        }
        return -1;
    }

    /// <summary>
    /// Records the round reached so far for this intro id, overwriting any earlier value.
    /// </summary>
    public void SetIntroRound(int introId)
    {
        m_introRoundMap[introId] = GameRound;
    }

    //ntutorial 完成播放旧教学关的新手引导
    public void CompleteIntro()
    {
        if (m_introDelegate != null && !NGlobal.MIntro.HasInGameIntro())
        {
            m_introDelegate();
            m_introDelegate = null;
        }
    }

    InfoDelegate m_introDelegate = null;

    /// <summary>
    /// Stores the caller's finish callback before anything else. If an in-game intro exists, it is
    /// triggered and the callback waits for CompleteIntro. Otherwise the callback runs at once and
    /// is cleared. Each call replaces any callback that was still waiting from an earlier step.
    /// </summary>
    private void HandleIntro(InfoDelegate finish)
    {
        bool hasIntro = NGlobal.MIntro.HasInGameIntro();
        //ntutorial 等待播放旧新手引导
        this.m_introDelegate = finish;

        //ntutorial 新的新手引导逻辑
        if (hasIntro)
        {
            NGlobal.MIntro.TriggerInGameIntro();

            // 确保游戏菜单界面关闭
            if (gamemenu.gameObject.activeSelf && !NGlobal.MBattleField.IsControlState(EControlState.ECS_GAMEEND))
            {  // 结束时也有调用这里导致打开， 所以这里需要判断游戏结束状态
                this.CloseMenu();
                NGlobal.MBattleField.ControlState &= ~2;
            }
        }
        else
        {
            if (m_introDelegate != null)
            {
                m_introDelegate();
            }
            m_introDelegate = null;
        }

    }

    /// <summary>
    /// GamePlayMe stays true until the wrapped callback runs, which may be right away or only after
    /// CompleteIntro.
    /// </summary>
    public void UIGuildPlayMe(InfoDelegate finish)
    {
        NDebug.Log(ELogFilter.Intro, "GuildPlayMe ...start");
        GamePlayMe = true;
        HandleIntro(() =>
            {
                GamePlayMe = false;
                NDebug.LogWarning(ELogFilter.Intro, "GuildPlayMe ...end");
                finish();
            });
    }

    public void UIGuideTurnMe(InfoDelegate finish)
    {
        GamePlayMe = false;
        GameTurnState = 0;
        NDebug.Log(ELogFilter.Intro, "GuidTurnMe ...");
        // Each of the player's turns advances GameRound, which SetIntroRound stores for intro ids.
        GameRound++;
        HandleIntro(finish);
    }

    public void UIGuideTurnEnemy(InfoDelegate finish)
    {
        GameTurnState = 1;
        GamePlayMe = false;
        NDebug.Log(ELogFilter.Intro, "GuideTurnEnemy  ...");
        HandleIntro(finish);
    }

    //---游戏开始标志---
    public void UIGuideGameStart(InfoDelegate finish)
    {
        NDebug.Log(ELogFilter.Intro, "GuideGameStart  ...");
        GameTurnState = -1;
        GameRound = 0;
        GamePhase = 0;
        GameTurnStartCount = 0;
        if (finish != null)
        {
            finish();
        }
    }

    //战斗开场白 see PanelStartIntroAnimation
    public void UIAttackStart(InfoDelegate pFinish)
    {
        NDebug.Log(ELogFilter.Intro, "AttackStart  ...");
        HandleIntro(pFinish);
    }

    //---游戏结束---
    public void UIGuideGameEnd(InfoDelegate finish)
    {
        NDebug.Log(ELogFilter.Intro, "GuideGameEnd  ...");
        GameEnd = true;

        if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_Guide))
        {
            // In the guide level the boss panel and drop reward views are hidden before the end
            // intro runs.
            this.panelBoss.gameObject.SetActive(false);
            this.dropreward.gameObject.SetActive(false);
        }

        HandleIntro(finish);
    }

    public void UIFSkillState(bool start)
    {
    }

    //碰撞发生的逻辑状态
    public void UIGuideCollideSame(InfoDelegate pFinish)
    {
        NDebug.Log(ELogFilter.Intro, "GuideCollideSame  ...");
        GamePlayMe = false;
        // GameFSkill is true only while HandleIntro runs synchronously; if the finish callback is
        // held for CompleteIntro, the flag is already false when it runs. The diff type and weak
        // point steps below work the same way.
        GameFSkill = true;
        HandleIntro(pFinish);
        GameFSkill = false;
    }

    public void UIGuideCollideDiff(InfoDelegate pFinish, int iType)
    {
        NDebug.Log(ELogFilter.Intro, "GuideCollideDiff  ...");
        GamePlayMe = false;
        GameDiffType = iType;
        HandleIntro(pFinish);
        GameDiffType = -1;
    }

    public void UIGuideCollideWeakPoint(InfoDelegate pFinish)
    {
        NDebug.Log(ELogFilter.Intro, "GuideCollideWeakPoint  ...");
        GamePlayMe = false;
        GameWeakPoint = true;
        HandleIntro(pFinish);
        GameWeakPoint = false;
    }

    /// <summary>
    /// Starts a new phase: GamePhase goes up by one while the round and turn start counters go back
    /// to 0 and the turn state to -1.
    /// </summary>
    public void UIPhaseStart(InfoDelegate finish)
    {
        NDebug.Log(ELogFilter.Intro, "UIPhaseStart ..");
        GameTurnState = -1;
        GameRound = 0;
        GamePhase++;
        GameTurnStartCount = 0;
        if (finish != null)
        {
            finish();
        }
    }

    //result
    public void UIPhaseEnd(InfoDelegate finish)
    {
        if (finish != null)
        {
            finish();
        }
    }

    //掉落寶藏
    public void UIGuideDropTreasure()
    {
    }

    // 获取现在的英雄Id
    public int CurrentActorId()
    {
        if (playercontrol != null)
        {
            return playercontrol.CurrentActorId();
        }

        return -1;
    }

    // 选择英雄（可以选择）
    public bool ActorSkillCdEmpty(int actorId)
    {
        if (playercontrol != null)
        {
            return playercontrol.ActorSkillCdEmpty(actorId);
        }

        return false;
    }


    #region teach guide
    public void FakeGuestureOnPress(Vector2 delta)
    {
        if (fakeGesture != null)
        {
            fakeGesture.OnPress(delta);
        }
    }

    public void FakeGuestureOnDir(Vector2 delta)
    {
        if (fakeGesture != null)
        {
            fakeGesture.OnDir(delta);
        }
    }

    /// <summary>
    /// Returns false when no fake gesture is attached.
    /// </summary>
    public bool FakeGuestureOnRelease()
    {
        bool ret = false;
        if (fakeGesture != null)
        {
            ret = fakeGesture.OnRelease();
        }

        return ret;
    }
    #endregion

    //检查战场的HPMP
    public void CheckHpMp(EBattleRes eBR, out string actorhpmp, out string enemyhpmp)
    {
        string strActorHpMp = string.Empty;
        string strEnemyHpMp = string.Empty;

        actorhpmp = string.Empty;
        enemyhpmp = string.Empty;

        //AttackList
        List<NActor> aList = NGlobal.MPhase.ActorGroup.AttackList.Where((actor) => (actor.ActorInfo.ID != NConstValue.EmptyActorID)).ToList();
        int countA = aList.Count;
        //DefenceList
        List<NActor> dList = NGlobal.MPhase.ActorGroup.DefenceList;
        int countD = dList.Count;

        //战斗返回胜负
        if (eBR == EBattleRes.EBR_Win)
        {
            //主角班平均HP比例
            float heroSumHpRate = NGlobal.MPhase.CurAttackHP / NGlobal.MPhase.SumAttackHP;//主角组血量由人数决定
            for (int i = 0; i < countA; i++)
            {
                //每个角色MP
                float cAnger = (aList[i] as NActorHero).AngerValue;

                string strTmp = string.Format("{0},{1}", heroSumHpRate, cAnger);
                strActorHpMp += string.Format("{0};", strTmp);
            }
            actorhpmp = strActorHpMp;

            for (int i = 0; i < countD; i++)
            {
                string strTmp = string.Format("{0},{1}", 0, 0);
                strEnemyHpMp += string.Format("{0};", strTmp);
            }
            enemyhpmp = strEnemyHpMp;
        }
            //战斗返回失败
        else
        {
            //英雄或NPC，主角0
            for (int i = 0; i < countA; i++)
            {
                string strTmp = string.Format("{0},{1}", 0, 0);
                strActorHpMp += string.Format("{0};", strTmp);
            }
            actorhpmp = strActorHpMp;
            //敌方根据副本类型处理HP比例
            if (NGlobal.MGame.SelectLevelType == LevelType.LevelType_Story)
            {
				// Story and CollieN levels give every defender the same ratio of the whole
				// defending side's current HP to its total HP, with 0 as the second value.
				float enemySumHpRate = NGlobal.MPhase.CurDefenceHP / NGlobal.MPhase.SumDefenceHP;
				
                for (int i = 0; i < countD; i++)
                {
                    string strTmp = string.Format("{0},{1}", enemySumHpRate, 0);
                    strEnemyHpMp += string.Format("{0};", strTmp);
                }
                enemyhpmp = strEnemyHpMp;
            }
			            
            else if (NGlobal.MGame.SelectLevelType.Equals(LevelType.LevelType_CollieN))
            {
				//敌人根据：剩余血量/总血量 作为比例值
				float enemySumHpRate = NGlobal.MPhase.CurDefenceHP / NGlobal.MPhase.SumDefenceHP;
                for (int i = 0; i < countD; i++)
                {
                    string strTmp = string.Format("{0},{1}", enemySumHpRate, 0f);
                    strEnemyHpMp += string.Format("{0};", strTmp);
                }
                enemyhpmp = strEnemyHpMp;
			}
            else if (NGlobal.MGame.SelectLevelType.Equals(LevelType.LevelType_Predateurs))
            {
				//敌人：按照怪物id，剩余血量/总血量 作为比例值
                float hp = 0f;
                string instanceid = string.Empty;
                for (int i = 0; i < countD; i++)
                {
                    // Predateurs levels write each defender's instance id and its own ratio of
                    // current to original HP, instead of the side's shared ratio.
                    hp = dList[i].HP / dList[i].OrigHP;
                    instanceid = dList[i].InstanceID;
                    string strTmp = string.Format("{0},{1}", instanceid, hp);
                    strEnemyHpMp += string.Format("{0};", strTmp);
                }
                enemyhpmp = strEnemyHpMp;
            }
        }

    }
}
