/*
 * Runs a battle level from loading to its end. Start waits for the read flag, blocks all control
 * and creates the battle-state component that matches the level's game type. It then sets up the
 * phases, per-phase turn counters and the scene block manager, and, once the global bake object
 * exists, the bake, data and phase managers. NextPhase records the turn count and either ends the
 * level as a win or loads the next phase and moves this object forward with iTween. The tween's
 * completion calls PreparePhase, which waits and then begins the phase. ControlState's bits also
 * decide whether the input collider is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public sealed class NManagerBattleField : MonoBehaviour
{
    /// <summary>
    /// Enabled only while ControlState equals ECST_None.
    /// </summary>
    public BoxCollider      m_pInputArea;
    public NSceneManagerRealTime            m_pSMRT;
    private NSysPhaseInfo[]                 m_pSysPhaseInfos;
    /// <summary>
    /// Index of the phase in progress; NextPhase can raise it to the phase count, which ends the
    /// level as a win.
    /// </summary>
    private int                             m_iActivePhaseIndex;

    /// <summary>
    /// iTween arguments built once in Init; NextPhase rewrites only the target position before each
    /// move.
    /// </summary>
    private Hashtable                       m_pForwardPara;
    private LevelSceneData                  m_pLevelSceneData;
    private NBattleFieldState               m_pBFState;
    private NSysPhaseInfo                   m_pSysPhaseInfo;
    /// <summary>
    /// One slot per phase; NextPhase fills a slot as it leaves that phase.
    /// </summary>
    private int[]                           m_pTurnCounts;
    private int                             m_iBossTurnCount;

    /// <summary>
    /// Bit set of EControlState flags; written through ControlState so the input collider stays in
    /// step with it.
    /// </summary>
    private int                             controlState = (int)EControlState.ECST_All;
    /// <summary>
    /// Awake sets this, so Start's wait loop passes on its first check.
    /// </summary>
    private bool                            m_bCompleteReadBytes = false;

    /// <summary>
    /// Lets UnloadLevel run only once; Start resets it.
    /// </summary>
    private bool                            m_bUnloadLevel = false;

    public bool CompleteReadBytes
    {
        get { return m_bCompleteReadBytes; }
    }

    public int[] TurnCounts
    {
        get { return m_pTurnCounts; }
    }

    public int SumTurnCount
    {
        // Includes zeros for phases not yet left, and throws before Start has allocated the array.
        get { return m_pTurnCounts.Sum(); }
    }

    public int BossTurnCount
    {
        get { return m_iBossTurnCount; }
        set { m_iBossTurnCount = value; }
    }

    public NSysPhaseInfo SysPhaseInfo
    {
        get { return m_pSysPhaseInfo; }
    }

    /// <summary>
    /// The setter flips the auto-battle bit. Turning it on also passes the active actor to the
    /// battle state at once, but only when that actor is idle.
    /// </summary>
    public bool AutoBattle
    {
        get { return (ControlState & (int)EControlState.ECST_AutoBattle) != 0; }
        set
        {
            if (value)
            {
                ControlState |= (int)EControlState.ECST_AutoBattle;
            }
            else
            {
                ControlState &= ~(int)EControlState.ECST_AutoBattle;
            }
            if (NGlobal.MPhase.ActiveActor != null && NGlobal.MPhase.ActiveActor.CurState != EActorState.EAS_Aim && value)
            {
                if (NGlobal.MPhase.ActiveActor != null && NGlobal.MPhase.ActiveActor.CurState == EActorState.EAS_Idle)
                {
                    m_pBFState.AutoBattle(NGlobal.MPhase.ActiveActor);
                }
            }
        }
    }
    /// <summary>
    /// Flips only the bit, without the immediate hand-off that the AutoBattle setter does.
    /// </summary>
    public void SetAutoBattle(bool isauto)
    {
        if(isauto)
        {
            ControlState |= (int)EControlState.ECST_AutoBattle;
        }
        else
        {
            ControlState &= ~(int)EControlState.ECST_AutoBattle;
        }
    }
    public int ActivePhaseIndex
    {
        get { return m_iActivePhaseIndex; }
    }

    public LevelSceneData LevelSceneData
    {
        get { return m_pLevelSceneData; }
    }

    public NBattleFieldState BattleFieldState
    {
        get { return m_pBFState; }
    }

    /// <summary>
    /// Each write recomputes the collider, so clearing bits one at a time enables input only when
    /// the value reaches ECST_None.
    /// </summary>
    public int ControlState
    {
        get { return controlState; }
        set
        {
            controlState = value;
            m_pInputArea.enabled = controlState.Equals((int)EControlState.ECST_None);
        }
    }

    public void SetControlState(EControlState state)
    {
        NDebug.Log(ELogFilter.Intro, "SetControlState : {0}", state);
        // Adds bits and never removes any; ClearControlState removes them.
        ControlState |= (int)state;
    }

    public bool IsControlState(EControlState state)
    {
        return ((ControlState & (int)state) != 0);
    }

    public void ClearControlState(EControlState state)
    {
        NDebug.Log(ELogFilter.Intro, "ClearControlState : {0}", state);
        ControlState &= ~(int)state;
    }

    /// <summary>
    /// The order matters. InitLevelSceneData sets the level id and game type that
    /// InitBattleFieldState needs, and the phase array is read only after InitPhase and
    /// InitBattleField.
    /// </summary>
    IEnumerator Start()
    {
        while (!m_bCompleteReadBytes)
        {
            yield return null;
        }

        ControlState |= (int)EControlState.ECST_All;
        Init();
        InitLevelSceneData();
        InitBattleFieldState();

        m_pBFState.InitPhase();
        m_pBFState.InitBattleField();
        m_pSysPhaseInfos = m_pBFState.SysPhaseInfos;
        m_pSysPhaseInfo = m_pSysPhaseInfos[m_iActivePhaseIndex];
        m_pTurnCounts = new int[m_pSysPhaseInfos.Length];

        m_iActivePhaseIndex = 0;
        NContainerGame.Instance.TurnShowPhaseLabel(m_iActivePhaseIndex, m_pSysPhaseInfos.Length);
        m_iBossTurnCount = 0;

        m_pSMRT.Init(m_pSysPhaseInfos);

        // Polls every frame until the global bake object exists; the bake, data and phase managers
        // are initialized only after that.
        while (NGlobal.BFBake == null)
        {
            yield return null;
        }

        NGlobal.BFBake.Init();
        NGlobal.MData.Init();
        NGlobal.MPhase.Init(m_pSysPhaseInfo);
        m_bUnloadLevel = false;
    }

    /// <summary>
    /// Loading progress: baked models plus baked effects over the total. With 3 models, 2 effects
    /// and a total of 10, it returns 0.5; a total of 0 gives infinity or NaN.
    /// </summary>
    public float Ratio()
    {
        float fRes = (float)NGlobal.BFBake.CurModelBake + (float)NGlobal.BFBake.CurEffectBake;
        return fRes / (float)NGlobal.BFBake.SumBake;
    }

    /// <summary>
    /// Reveals the first block EnterDistance ahead and waits until baking and scene assembly are
    /// both done. It then plays the opening animation with PrepareLevel as its completion callback.
    /// </summary>
    public IEnumerator BeginLevel()
    {
        m_pSMRT.NextVisibleBlock(new Vector3(0, 0, NGlobal.ParameterInfo.EnterDistance));
        while (NGlobal.BFBake == null || !NGlobal.BFBake.FinishBake || !m_pSMRT.AssembleEnd)
        {
            yield return null;
        }
        m_pBFState.DGAfterBeginLevel = PrepareLevel;
        StartCoroutine(m_pBFState.BeginLevelAnim());
    }

    public void EndLevel(EBattleRes eBR)
    {
        // Each end or quit method first asks the battle state whether the change is allowed; if it
        // refuses, the turn state is left alone.
        if (m_pBFState.StateEndLevel())
        {
            NGlobal.BFTurnState.SetState(EBFTState.EBFTS_EndLevel, eBR);
        }
    }

    public void QuitLevel(EBattleRes eBR)
    {
        if (m_pBFState.StateQuitLevel())
        {
            NGlobal.BFTurnState.SetState(EBFTState.EBFTS_QuitLevel, eBR);
        }
    }

    public void QuitLevelNow(EBattleRes eBR)
    {
        if (m_pBFState.StateQuitLevel())
        {
            NGlobal.BFTurnState.SetState(EBFTState.EBFTS_QuitLevelNow, eBR);
        }
    }

    public void EndLevelMidWay()
    {
        if (m_pBFState.StateEndLevel())
        {
            NGlobal.BFTurnState.SetState(EBFTState.EBFTS_EndLevelMidWay);
        }
    }

    public void EndLevelNow()
    {
        if (m_pBFState.StateEndLevel())
        {
            NGlobal.BFTurnState.SetState(EBFTState.EBFTS_EndLevelNow);
        }
    }

    public void PrepareLevel()
    {
        StartCoroutine(WaitPrepareLevel());
    }

    /// <summary>
    /// Init names this as the forward tween's completion callback. It tells the scene manager
    /// whether this is the last phase. From the second phase on, each non-empty attacker goes
    /// through ChangeGlobalHP and each hero gains AngerTypePerPhase anger. Every non-empty attacker
    /// stops running, then the timed phase start begins.
    /// </summary>
    public void PreparePhase()
    {
        m_pSMRT.SetInvisibleBlock(m_iActivePhaseIndex == m_pSysPhaseInfos.Length - 1);

        List<NActor> pActors = NGlobal.MPhase.ActorGroup.AttackList;

        for (int i = 0; i < pActors.Count; ++i)
        {
            if (pActors[i].ActorInfo.ID == NConstValue.EmptyActorID)
                continue;

            if (m_iActivePhaseIndex != 0)
            {
                NGlobal.MPhase.ChangeGlobalHP(pActors[i]);

                NActorHero pHero = pActors[i] as NActorHero;
                if (pHero != null)
                {
                    pHero.ChangeAnger(NConstValue.AngerTypePerPhase);
                }
            }
            
            pActors[i].m_pAnimController.StopRunning();
        }

        StartCoroutine(ModePreparePhase());
    }

    /// <summary>
    /// Saves the finished phase's turn count, advances the index and updates the phase label. With
    /// 3 phases, leaving index 2 makes the index 3, which ends the level as a win with the win
    /// animation facing (0,-1). Otherwise it loads the next phase and waits for its bake. It then
    /// reveals the next block, sets the attackers running and tweens this object StepDistance
    /// forward on z.
    /// </summary>
    public IEnumerator NextPhase()
    {
        // Handles a call made after the index has already reached the array length; it logs and
        // stops.
        if (m_iActivePhaseIndex >= m_pTurnCounts.Length)
        {
            NDebug.LogError("NGlobal.MPhase.TurnCount >= m_pTurnCounts.Length");
            yield break;
        }
        m_pTurnCounts[m_iActivePhaseIndex] = NGlobal.MPhase.TurnCount;
        m_iActivePhaseIndex++;
        NContainerGame.Instance.TurnShowPhaseLabel(m_iActivePhaseIndex, m_pSysPhaseInfos.Length);
        if (m_iActivePhaseIndex >= m_pSysPhaseInfos.Length)
        {
            EndLevel(EBattleRes.EBR_Win);
            AfterPhaseAnim(new Vector2(0, -1), EAnimState.EAS_Win);
            yield return null;
        }
        else
        {
            m_pSysPhaseInfo = m_pSysPhaseInfos[m_iActivePhaseIndex];
            NGlobal.MPhase.Init(m_pSysPhaseInfo);
            yield return StartCoroutine(NGlobal.BFBake.NextPhase());
            m_pSMRT.NextVisibleBlock(new Vector3(0, 0, NGlobal.ParameterInfo.StepDistance));

            AfterPhaseAnim(new Vector2(0, 1), EAnimState.EAS_Run);

            Vector3 vNextPos = new Vector3(transform.position.x, transform.position.y, transform.position.z + NGlobal.ParameterInfo.StepDistance);
            m_pForwardPara["position"] = vNextPos;
            // The move's oncomplete is PreparePhase, which starts the next phase.
            iTween.MoveTo(gameObject, m_pForwardPara);
        }
    }

    /// <summary>
    /// Returns EPT_None on the last phase; with 3 phases at index 2, index 3 would be out of range.
    /// </summary>
    public EPhaseType NextPhaseMode()
    {
        if (m_iActivePhaseIndex + 1 >= m_pSysPhaseInfos.Length)
        {
            return EPhaseType.EPT_None;
        }
        return m_pSysPhaseInfos[m_iActivePhaseIndex + 1].PhaseType;
    }

    /// <summary>
    /// The flag is set before any unloading, so repeated calls return at once. Finds the level
    /// scene through the selected map and unloads only the boss transforms whose names are set. It
    /// then unloads the lightmap, fog, bake and phase data.
    /// </summary>
    public void UnloadLevel()
    {
        if (m_bUnloadLevel)
            return;
        m_bUnloadLevel = true;

        int iLevelSceneID = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID].LevelSceneID;
        NLevelInfo nLInfo = NGlobal.LevelInfoList[iLevelSceneID];

        if (!string.IsNullOrEmpty(nLInfo.BossStaticName))
            NGlobal.SceneAssemble.UnloadTransform(nLInfo.BossStaticName);

        if (!string.IsNullOrEmpty(nLInfo.BossDynamicName))
            NGlobal.SceneAssemble.UnloadTransform(nLInfo.BossDynamicName);

        NGlobal.SceneAssemble.UnloadLightmap(nLInfo.PhaseLightmap);
        NGlobal.SceneAssemble.UnloadSceneFog(nLInfo.SceneFog);

        NGlobal.BFBake.Unload();

        NGlobal.MPhase.UnloadAll();
    }

    /// <summary>
    /// Asks the battle state to prepare, polls every frame until PrepareAll is true, then moves the
    /// turn state to BeginLevel.
    /// </summary>
    private IEnumerator WaitPrepareLevel()
    {
        NGlobal.MBattleField.BattleFieldState.RequestPrepare();
        while (!NGlobal.MBattleField.BattleFieldState.PrepareAll)
            yield return null;
        NGlobal.BFTurnState.SetState(EBFTState.EBFTS_BeginLevel);
    }

    /// <summary>
    /// Turns each non-empty attacker toward vDir and plays a random animation of the given state.
    /// </summary>
    private void AfterPhaseAnim(Vector2 vDir, EAnimState eAnimState)
    {
        List<NActor> pActors = NGlobal.MPhase.ActorGroup.AttackList;
        for (int i = 0; i < pActors.Count; ++i)
        {
            if (pActors[i].ActorInfo.ID == NConstValue.EmptyActorID)
                continue;
            (pActors[i] as NActorHero).ChangeDir(vDir);
            pActors[i].m_pAnimController.RandomAnim(eAnimState);
        }
    }

    /// <summary>
    /// Linear move over PhaseEnterTime that calls PreparePhase on this object when it ends;
    /// position stays Vector3.zero until NextPhase writes the target.
    /// </summary>
    private void Init()
    {
        m_pForwardPara = new Hashtable();
        m_pForwardPara.Add("position", Vector3.zero);
        m_pForwardPara.Add("time", NGlobal.ParameterInfo.PhaseEnterTime);
        m_pForwardPara.Add("easeType", iTween.EaseType.linear);
        m_pForwardPara.Add("oncomplete", "PreparePhase");
        m_pForwardPara.Add("oncompletetarget", gameObject);
    }

    /// <summary>
    /// Reads the scene data stored under "sceneData" and sets the selected level id from it, which
    /// NManagerAudio.Start polls for.
    /// </summary>
    private void InitLevelSceneData()
    {
        m_pLevelSceneData = NGlobal.MScene.CurrentSceneData<LevelSceneData>("sceneData");
        NGlobal.MGame.SelectLevelID = m_pLevelSceneData.levelid;
    }

    /// <summary>
    /// Reuses a GameObject named BattleFieldState if one exists, otherwise creates it. Adds the
    /// state component that matches the game type, then enters it.
    /// </summary>
    private void InitBattleFieldState()
    {
        GameObject go = GameObject.Find("BattleFieldState");

        if (go == null)
        {
            go = new GameObject("BattleFieldState");
        }

        switch (m_pLevelSceneData.gameType)
        {
            case EGameType.EGT_PVE:
                m_pBFState = go.AddComponent<NPVEState>();
                break;
            case EGameType.EGT_GuildPVE:
                m_pBFState = go.AddComponent<NGuildPVEState>();
                break;
            case EGameType.EGT_MPVE:
                m_pBFState = go.AddComponent<NMPVEState>();
                break;
            case EGameType.EGT_PVP:
                m_pBFState = go.AddComponent<NPVPState>();
                break;
            case EGameType.EGT_PVETest:
                m_pBFState = go.AddComponent<NPVETestState>();
                break;
            case EGameType.EGT_PVPTest:
                m_pBFState = go.AddComponent<NPVPTestState>();
                break;
            case EGameType.EGT_PracticeTest:
                m_pBFState = go.AddComponent<NPracticeTestState>();
                break;
            case EGameType.EGT_PVENumModel:
                m_pBFState = go.AddComponent<NPVENumModelState>();
                break;
            case EGameType.EGT_PVEVideo:
                m_pBFState = go.AddComponent<NPVEVideoState>();
                break;
            case EGameType.EGT_PVEVideoTest:
                m_pBFState = go.AddComponent<NPVEVideoTestState>();
                break;
            case EGameType.EGT_MakeDream:
                m_pBFState = go.AddComponent<NMakeDreamState>();
                break;
            case EGameType.EGT_PVPNumModel:
                m_pBFState = go.AddComponent<NPVPNumModelState>();
                break;
            case EGameType.EGT_BeCome:
                m_pBFState = go.AddComponent<NBeComeState>();
                break;
            case EGameType.EGT_Practice:
                m_pBFState = go.AddComponent<NPracticeState>();
                break;
            case EGameType.EGT_Guide:
                m_pBFState = go.AddComponent<NGuideState>();
                break;
            case EGameType.EGT_DemonTower:
                m_pBFState = go.AddComponent<NDemonTowerState>();
                break;
            case EGameType.EGT_GodRoad:
                m_pBFState = go.AddComponent<NGodRoadState>();
                break;
            case EGameType.EGT_Cloister:
                m_pBFState = go.AddComponent<NCloisterState>();
                break;
            case EGameType.EGT_PVPVideo:
                m_pBFState = go.AddComponent<NPVPVideoState>();
                break;
            case EGameType.EGT_MPVP:
                m_pBFState = go.AddComponent<NMPVPState>();
                break;
            case EGameType.EGT_APVP:
                m_pBFState = go.AddComponent<NAPVPState>();
                break;
            case EGameType.EGT_APVPVideo:
                m_pBFState = go.AddComponent<NAPVPVideoState>();
                break;
            default:
                break;
        }

        m_pBFState.Enter();
    }

    /// <summary>
    /// Waits TurnBossWait when entering a boss warm-up that follows a non-warm-up phase, and
    /// TurnWait otherwise. For phases [Normal, BossWarmUp, Boss], index 1 waits TurnBossWait, and
    /// index 2 waits TurnWait and spawns the boss panel. It then waits the time BeginPhase returns,
    /// unless that is at most MinE, and starts the phase.
    /// </summary>
    IEnumerator ModePreparePhase()
    {
        EPhaseType eCurType = m_pSysPhaseInfos[m_iActivePhaseIndex].PhaseType;
        EPhaseType eLastType = EPhaseType.EPT_None;
        if (m_iActivePhaseIndex - 1 >= 0)
        {
            eLastType = m_pSysPhaseInfos[m_iActivePhaseIndex - 1].PhaseType;
        }

        if (eCurType == EPhaseType.EPT_BossWarmUp && eLastType != EPhaseType.EPT_BossWarmUp)
        {
            yield return new WaitForSeconds(NGlobal.ParameterInfo.TurnBossWait);
        }
        else
        {
            yield return new WaitForSeconds(NGlobal.ParameterInfo.TurnWait);
        }

        if (eLastType == EPhaseType.EPT_BossWarmUp)
        {
            NContainerGame.Instance.panelBoss.Spawn();
        }

        float fWaitBeginPhaseTime = m_pBFState.BeginPhase();
        if (fWaitBeginPhaseTime > NConstValue.MinE)
        {
            yield return new WaitForSeconds(fWaitBeginPhaseTime);
        }

        StartCoroutine(NGlobal.MPhase.Begin());
    }

    void BackToLobby()
    {
        Application.LoadLevelAsync((int)ESceneType.ESC_Global);
    }

    /// <summary>
    /// Adds pInfo once when the part of its name before the first '.' equals that part of any entry
    /// in pArr; "hero.png" matches an info named "hero.prefab".
    /// </summary>
    void KindResource(string[] pArr, NDownloadInfo pInfo, ref List<NDownloadInfo> pList)
    {
        foreach (string str in pArr)
        {
            string sKind = str.Split('.')[0];
            string sName = pInfo.ElementName.Split('.')[0];

            if (sKind.Equals(sName))
            {
                pList.Add(pInfo);
                break;
            }
        }
    }

    void CompleteRead()
    {
        m_bCompleteReadBytes = true;
    }

    /// <summary>
    /// Registers as the global battlefield manager and marks reading complete at once.
    /// </summary>
    void Awake()
    {
        NGlobal.MBattleField = this;
        CompleteRead();
    }

    void OnDestroy()
    {
        // Resets Time.timeScale to 1, so a speed change made during battle does not carry into
        // later scenes.
        Time.timeScale = 1.0f;
    }
}
