/*
 * Runs the turn loop of a battle as a state machine. SetState records the new state and dispatches
 * to a handler; several handlers are coroutines that end by calling SetState again. After an actor
 * acts, CalculateTurn waits until every living actor sleeps and no hero skill is running, then
 * SyncDataNow syncs data, checks for a level end, removes dead actors (Adjudgment), counts down
 * rings and buffs (SubTurnCount), and moves to defence talk or Continue. Shared state covers the
 * active attack and defence indices, the deferred end and quit flags served at the next safe
 * point, the re-entry flag and the models of removed actors that ClearDefence waits on.
 */
using System.Linq;

public sealed class NBattleFieldTurnState : UnityEngine.MonoBehaviour
{
    //----------MEMBER FIELD----------
    public DGStateBeginPhase m_pStateBeginPhase = null;

    //玩家方-当前出手Actor索引
    private int m_iActiveAttackIndex = 0;
    //怪物方-当前出手Actor索引
    private int m_iActiveDefenceIndex = -1;

    //清空双方待死亡对象池
    private System.Collections.Generic.List<NModel> m_pUsedModelList =
        new System.Collections.Generic.List<NModel>();

    //战局状态
    private EBFTState m_eCurState = EBFTState.EBFTS_BeginLevel;
    //玩家方先出招
    private bool m_bAttackSideFirst = true;

    //是否已经清除怪物方
    private bool m_bClearDefence = false;

    /// <summary>
    /// Set by StateEndLevelMidWay when the active actor is busy; CalculateTurn then calls
    /// EndLevelNow at its next pass, and StateNextPVPPhase clears it.
    /// </summary>
    private bool m_bEndLevelLater = false;
    /// <summary>
    /// Set by StateQuitLevel when the active actor is not idle; CalculateTurn, StateAttack,
    /// StateBeginLevel and StateBeginPhase each check it and call QuitLevelNow with
    /// m_eQuitLevelLaterER.
    /// </summary>
    private bool m_bQuitLevelLater = false;
    /// <summary>
    /// The result stored with m_bQuitLevelLater and passed to QuitLevelNow when the deferred quit
    /// is served.
    /// </summary>
    private EBattleRes m_eQuitLevelLaterER = EBattleRes.EBR_None;

    /// <summary>
    /// Re-entry guard: set in CalculateTurn before SyncDataNow starts, and cleared only inside the
    /// UI callbacks of StateAttack and StateDefence, so CalculateTurn ignores calls in between.
    /// </summary>
    private bool m_bCalculateTurnNow = false;
    /// <summary>
    /// Set by EndLevel once CanEndLevel passes, so any later EndLevel call returns at that check
    /// and result UI and unload run at most once.
    /// </summary>
    private bool m_bAlreadyEnd = false;

    //是否PVE模式[兵法] 怪物同时出手该标记为TRUE
    private bool m_bPVEState = false;
    /// <summary>
    /// True only when the game type equals EGT_MPVP exactly (set in Start); turn ownership is then
    /// decided by comparing userid with userids[0] instead of m_bAttackSideFirst.
    /// </summary>
    private bool m_bMPVPState = false;
    //----------PROPERTY----------
    //当前战场状态
    public EBFTState BFTState { get { return m_eCurState; } }

    /// <summary>
    /// AddActiveIndex wraps this index modulo CurAttackIDs.Length; it is set to -1 when the defence
    /// side opens a phase, so the next advance lands on 0.
    /// </summary>
    public int ActiveAttackIndex 
    { 
        get { return m_iActiveAttackIndex; } 
        set { m_iActiveAttackIndex = value; } 
    }
    /// <summary>
    /// -1 means no defender has acted yet; AddActiveIndex increments before use, so the first
    /// defender chosen is index 0.
    /// </summary>
    public int ActiveDefenceIndex { get { return m_iActiveDefenceIndex; } set { m_iActiveDefenceIndex = value; } }
    //----------METHOD----------
    public void CalculateTurn( NActor pActor )
    {
		//已在结算ATB s
        if ( m_bCalculateTurnNow )
        {
            return;
        }

        // The checks run in order. A calculation already in flight, the Continue state, a living
        // actor that is not asleep, or an active hero still using a skill each make the call a
        // no-op, so the caller must call again later. Pending quit and end requests are served
        // here instead of starting a new turn.
        if ( m_eCurState == EBFTState.EBFTS_Continue )
        {
            return;
        }

        // IsSleepAll skips dead actors; a single living actor in Idle, for example, makes it false
        // and the call is dropped.
        if ( !IsSleepAll() )
        {
            return;
        }

        if ( IsUsingASkill() )
        {
            return;
        }

        // The quit request is tested before the end request, so if both are set the quit wins and
        // EndLevelNow is not reached on this call.
        if ( m_bQuitLevelLater )
        {
            NGlobal.MBattleField.QuitLevelNow( m_eQuitLevelLaterER );
            return;
        }
        if(m_bEndLevelLater)
        {
            NGlobal.MBattleField.EndLevelNow();
            return;
        }

        // Set before the coroutine starts so the flag holds during the frames SyncDataNow spends
        // waiting for the data sync.
        m_bCalculateTurnNow = true;
		//把部件的SYNC放在这，要求所有角色都站定的情况
        StartCoroutine( SyncDataNow( pActor ) );
    }

    public void SetSideFirst( EActorSide eActorSide )
    {
        if ( eActorSide == EActorSide.EAS_Attack )
        {
            m_bAttackSideFirst = true;
        }
        else if ( eActorSide == EActorSide.EAS_Defence )
        {
            m_bAttackSideFirst = false;
        }
    }

    public void SetState( EBFTState eBFTState, params object[] pParams )
    {
        // Stored before dispatch, so BFTState shows the new state even while a coroutine handler
        // or the guild boss blood sync is still pending; CalculateTurn reads it to reject
        // EBFTS_Continue.
        m_eCurState = eBFTState;

        // The handlers for the two talk states, BeginPhase, Continue and NextPVPPhase are
        // coroutines and return before they finish; the others run synchronously, and Neutral and
        // Pause only record the state.
        switch ( eBFTState )
        {
        case EBFTState.EBFTS_AttackTalk:
            // In GuildPVE the talk coroutine starts from the callback of SyncGuildBossBlood
            // instead of at once; the same applies to the defence talk below.
            if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_GuildPVE))
            {
                NContainerGame.Instance.SyncGuildBossBlood(() =>
                {
                    StartCoroutine(StateAttackTalk(pParams));
                });
            }
            else
            {
                StartCoroutine(StateAttackTalk(pParams));
            }
            break;
        case EBFTState.EBFTS_DefenceTalk:
            if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_GuildPVE))
            {
                NContainerGame.Instance.SyncGuildBossBlood(() =>
                {
                    StartCoroutine(StateDefenceTalk(pParams));
                });
            }
            else
            {
                StartCoroutine(StateDefenceTalk(pParams));
            }
            break;
        case EBFTState.EBFTS_BeginLevel:
            StateBeginLevel( pParams );
            break;
        case EBFTState.EBFTS_EndLevel:
            StateEndLevel( pParams );
            break;
        case EBFTState.EBFTS_QuitLevel:
            StateQuitLevel( pParams );
            break;
        case EBFTState.EBFTS_EndLevelNow:
            StateEndLevelNow( pParams );
            break;
        case EBFTState.EBFTS_QuitLevelNow:
            StateQuitLevelNow( pParams );
            break;
        case EBFTState.EBFTS_EndLevelMidWay:
            StateEndLevelMidWay(pParams);
            break;
        case EBFTState.EBFTS_BeginPhase:
            StartCoroutine( StateBeginPhase( pParams ) );
            break;
        case EBFTState.EBFTS_EndPhase:
            StateEndPhase( pParams );
            break;
        case EBFTState.EBFTS_EndVideo:
            StateEndVideo(pParams);
            break;
        case EBFTState.EBFTS_Attack:
            StateAttack( pParams );
            break;
        case EBFTState.EBFTS_Defence:
            StateDefence( pParams );
            break;
        case EBFTState.EBFTS_Ring:
            StateRing( pParams );
            break;
        case EBFTState.EBFTS_Neutral:
            StateNeutral( pParams );
            break;
        case EBFTState.EBFTS_Pause:
            StatePause( pParams );
            break;
        case EBFTState.EBFTS_Continue:
            StartCoroutine( StateContinue( pParams ) );
            break;
        case EBFTState.EBFTS_NextPVPPhase:
            StartCoroutine(StateNextPVPPhase(pParams));
            break;
        }
    }

    private void StateAttack( params object[] pParams )
    {
        // A pending quit ends the level here, before input is enabled or the hero starts its turn.
        if ( m_bQuitLevelLater )
        {
            NGlobal.MBattleField.QuitLevelNow( m_eQuitLevelLaterER );
            return;
        }
        // Decides whether the local user owns this attack turn: in MPVP only the host (userids[0])
        // does; online, the local player's NMultiPlayer is asked about m_iActiveAttackIndex;
        // offline it is always true.
        bool bUserHasAttack = false;
        if (m_bMPVPState)
        {
            long id = NGlobal.MBattleField.LevelSceneData.userid;
            long tmp = NGlobal.MBattleField.LevelSceneData.userids[0];
            if (id == tmp)
            {
                bUserHasAttack = true;
            }
            else
            {
                bUserHasAttack = false;
            }
        }
        else if(NGlobal.MGame.IsOnline)
        {
            // The local player is looked up in MultiPlayerDict by PlayerID.
            NMultiPlayerState oMultiPlayerState = 
                (NGlobal.MBattleField.BattleFieldState as NMultiPlayerState);
            NMultiPlayer oMultiPlayer = oMultiPlayerState.MultiPlayerDict[
                                            oMultiPlayerState.PlayerID];
            bUserHasAttack = oMultiPlayer.CurrentTurnIndex(m_iActiveAttackIndex);
        }
        else
        {
            bUserHasAttack = true;
        }
        // Input is enabled only for the owning user and never in PVP, APVP, their video modes or
        // Guide; an offline PVE battle, for example, always enables it.
        if (NGlobal.MBattleField.BattleFieldState.GameType != EGameType.EGT_PVP &&
            NGlobal.MBattleField.BattleFieldState.GameType != EGameType.EGT_PVPVideo &&
            NGlobal.MBattleField.BattleFieldState.GameType != EGameType.EGT_APVP &&
            NGlobal.MBattleField.BattleFieldState.GameType != EGameType.EGT_APVPVideo && 
            NGlobal.MBattleField.BattleFieldState.GameType != EGameType.EGT_Guide && 
            bUserHasAttack)
        {
            NContainerGame.Instance.inputControl.StateControlNoPos();
        }

        // Clearing the guard and starting the hero's turn both happen in the callback, after the
        // turn guide UI, so CalculateTurn keeps ignoring calls until then.
        NContainerGame.Instance.UIGuideTurnMe(() => 
        {
            m_bCalculateTurnNow = false;
            // AttackList is indexed directly, so m_iActiveAttackIndex must be a valid index at
            // this point.
            NActor pActiveActor = NGlobal.MPhase.ActorGroup.AttackList[m_iActiveAttackIndex];
            pActiveActor.StartTurn();
            
            // The play-me guide runs only when StartTurn moved the actor out of Sleep; its
            // callback does nothing.
            if (pActiveActor.CurState != EActorState.EAS_Sleep)
            {
                NContainerGame.Instance.UIGuildPlayMe(() =>
                {
                    
                });
            }
        });
    }

    private void StateDefence( params object[] pParams )
    {
        NContainerGame.Instance.UIGuideTurnEnemy(() => 
        {
            // Clearing the guard here reopens CalculateTurn only after the enemy turn guide UI has
            // finished.
            m_bCalculateTurnNow = false;
            NContainerGame.Instance.MonsterSpeakNum = 1;

            // In PVE every defender in pParams[0] (built by SkillActorList) fires at once,
            // staggered by DefenceFSkillIntervalTime. For example, an interval of 0.5 with three
            // actors gives delays of 0, 0.5 and 1.0 seconds. Only bosses and pawns show a speech
            // line.
            if ( m_bPVEState )
            {
                System.Collections.Generic.List<NActor> pSkillList =
                    pParams[0] as System.Collections.Generic.List<NActor>;

                float fWaitTime = 0.0f;
                foreach ( NActor pActor in pSkillList )
                {
                    if (pActor is NActorBoss)
                    {
                        NActorBoss oBoss = pActor as NActorBoss;
                        oBoss.ShowMonsterSpeak(ESpeakType.Espeak_MonsterSkill, true);
                    }
                    else if (pActor is NActorPawn)
                    {
                        NActorPawn oPawn = pActor as NActorPawn;
                        oPawn.ShowMonsterSpeak(ESpeakType.Espeak_MonsterSkill, true);
                    }
                    StartCoroutine(ActorFSkillOneByOne(fWaitTime, pActor));
                    fWaitTime += NGlobal.ParameterInfo.DefenceFSkillIntervalTime;
                }
            }
            else
            {
                // Outside PVE only the defender at m_iActiveDefenceIndex starts a turn; an index
                // outside DefenceList or a null entry is logged and nothing starts.
                if ( m_iActiveDefenceIndex >= 0 &&
                    m_iActiveDefenceIndex < NGlobal.MPhase.ActorGroup.DefenceList.Count &&
                    NGlobal.MPhase.ActorGroup.DefenceList[m_iActiveDefenceIndex] != null )
                {
                    NGlobal.MPhase.ActorGroup.DefenceList[m_iActiveDefenceIndex].StartTurn();
                }
                else
                {
                    NDebug.LogError( "m_iActiveDefenceIndex is out of range" );
                }
            }
        });

    }

    private void StateBeginLevel( params object[] pParams )
    {
        NContainerGame.Instance.UIGuideGameStart(() =>
        {
            // A quit requested while the start guide was showing is served instead of entering the
            // first phase.
            if ( m_bQuitLevelLater )
            {
                NGlobal.MBattleField.QuitLevelNow( m_eQuitLevelLaterER );
            }
            else
            {
                //进入战斗
                NGlobal.MBattleField.PreparePhase();
            }
        });
    }

    private void StateEndLevel( params object[] pParams )
    {
        // pParams[0] must be a boxed EBattleRes; the unboxing cast throws for any other type.
        EBattleRes eBR = (EBattleRes)pParams[0];

        NContainerGame.Instance.inputControl.StopControl();
        // GameResult is true only for EBR_Win; every other result stores false.
        NContainerGame.Instance.GameResult = eBR == EBattleRes.EBR_Win;
        NContainerGame.Instance.UIGuideGameEnd(() =>
        {
            // Passing true makes EndLevel use the win or lose UI and call
            // BattleFieldState.EndLevel rather than the quit path.
            EndLevel( eBR, true);
        });
    }

    private void StateQuitLevel( params object[] pParams )
    {
        EBattleRes eBR = (EBattleRes)pParams[0];

        NContainerGame.Instance.inputControl.StopControl();
        NContainerGame.Instance.GameResult = false;
        // Quits now only when an active actor exists and is Idle; otherwise the request is stored
        // and served by the next CalculateTurn, StateAttack, StateBeginLevel or StateBeginPhase.
        if ( NGlobal.MPhase.ActiveActor != null &&
            NGlobal.MPhase.ActiveActor.CurState == EActorState.EAS_Idle )
        {
            EndLevel( eBR, false );
        }
        else
        {
            m_bQuitLevelLater = true;
            m_eQuitLevelLaterER = eBR;
        }
    }

    private void StateQuitLevelNow( params object[] pParams )
    {
        EBattleRes eBR = (EBattleRes)pParams[0];

        // Unlike StateQuitLevel, this skips the idle check and ends at once through the quit path.
        EndLevel( eBR, false );
    }

    private void StateEndLevelNow( params object[] pParams )
    {
        // The attack side wins only with strictly more HP; a tie, such as 100 against 100, counts
        // as EBR_Lose.
        EBattleRes eBR = 
            NGlobal.MPhase.CurAttackHP > NGlobal.MPhase.CurDefenceHP ?
            EBattleRes.EBR_Win : EBattleRes.EBR_Lose;

        EndLevel( eBR, true );
    }

    private void StateEndLevelMidWay( params object[] pParams )
    {
        NContainerGame.Instance.inputControl.StopControl();
        NContainerGame.Instance.GameResult = false;
        // The level ends now only when the active actor is Idle or Aim; with no active actor, or
        // any other state, m_bEndLevelLater is set and CalculateTurn calls EndLevelNow later.
        if (NGlobal.MPhase.ActiveActor != null)
        {
            if (NGlobal.MPhase.ActiveActor.CurState == EActorState.EAS_Idle ||
                NGlobal.MPhase.ActiveActor.CurState == EActorState.EAS_Aim)
            {
                EBattleRes eBR = NGlobal.MPhase.CurAttackHP > NGlobal.MPhase.CurDefenceHP ?
                    EBattleRes.EBR_Win : EBattleRes.EBR_Lose;

                EndLevel(eBR, true);

                return;
            }
        }
        m_bEndLevelLater = true;
    }

    private void StateEndVideo(params object[] pParams)
    {
        // pParams[0] must be a boxed bool. A win goes to EndLevel and anything else to QuitLevel
        // with EBR_Lose; unloading then follows at once, without EndLevel's guards or the
        // one-second delay of UnloadAllLate.
        bool bWin = (bool)pParams[0];
        if (bWin)
        {
            NGlobal.MBattleField.BattleFieldState.EndLevel(EBattleRes.EBR_Win);
        }
        else
        {
            NGlobal.MBattleField.BattleFieldState.QuitLevel(EBattleRes.EBR_Lose);
        }
        NGlobal.MBattleField.UnloadLevel();
        
        NGlobal.MPhase.EndFinalPhase();
    }

    private System.Collections.IEnumerator StateBeginPhase( params object[] pParams )
    {
        //玩家方-计算 这里是Normal的特质，包含onAttack效果
        yield return StartCoroutine( NGlobal.Discrete.Calculate( EActorSide.EAS_Attack ) );

        // The pending quit is checked only after the attack-side calculation has finished, so a
        // quit requested during it is still served.
        if ( m_bQuitLevelLater )
        {
            NGlobal.MBattleField.QuitLevelNow( m_eQuitLevelLaterER );
        }
        else
        {
            if ( m_pStateBeginPhase != null )
            {
                m_pStateBeginPhase();
            }

            // Chooses which side opens the phase. MPVP always goes to AttackTalk, and only the
            // stage UI differs between host and guest. Otherwise attack-first goes to AttackTalk.
            // Defence-first in PVE goes to DefenceTalk when some defender can use a skill and
            // falls back to AttackTalk when none can. Defence-first outside PVE resets both
            // indices and goes to DefenceTalk.
            NContainerGame.Instance.UIPhaseStart(() =>
            {
                //UI
                if (m_bMPVPState)
                {
                    long id = NGlobal.MBattleField.LevelSceneData.userid;
                    long tmp = NGlobal.MBattleField.LevelSceneData.userids[0];
                    if (id == tmp)
                    {
                        NContainerGame.Instance.ChangeStageState(EStageState.ESS_StageStart);
                        SetState(EBFTState.EBFTS_AttackTalk, pParams);
                    }
                    else
                    {
                        NContainerGame.Instance.ChangeStageState(EStageState.ESS_TurnDefence);
                        SetState(EBFTState.EBFTS_AttackTalk, pParams);
                    }
                }
                else if (m_bAttackSideFirst)
                {
                    NContainerGame.Instance.ChangeStageState(EStageState.ESS_StageStart);
                    SetState(EBFTState.EBFTS_AttackTalk, pParams);
                }
                else
                {
                    if (m_bPVEState)
                    {
                        System.Collections.Generic.List<NActor> pSkillList =
                            SkillActorList(NGlobal.MPhase.ActorGroup.DefenceList);
                        if (pSkillList.Count != 0)
                        {
                            // -1 makes the next AddActiveIndex for the attack side yield (-1 + 1)
                            // % n = 0, so the first hero acts after the defenders.
                            m_iActiveAttackIndex = -1;
                            SetState(EBFTState.EBFTS_DefenceTalk, pSkillList);
                        }
                        else
                        {
                            NContainerGame.Instance.ChangeStageState(EStageState.ESS_StageStart);
                            SetState(EBFTState.EBFTS_AttackTalk, pParams);
                        }
                    }
                    else
                    {
                        // Both indices at -1 mean the AddActiveIndex calls in StateDefenceTalk and
                        // StateContinue each land on index 0.
                        m_iActiveAttackIndex = -1;
                        m_iActiveDefenceIndex = -1;
                        SetState(EBFTState.EBFTS_DefenceTalk, pParams);
                    }
                }
            });
        }
    }

    private void StateEndPhase( params object[] pParams )
    {
        NContainerGame.Instance.UIPhaseEnd(() =>
        {
            // NextPhase is started before the attack-side summons are killed and removed; the loop
            // runs from the end, so removals that shorten the list skip no entry.
            StartCoroutine( NGlobal.MBattleField.NextPhase() );

            System.Collections.Generic.List<NActor> pSummonList = NGlobal.MPhase.ActorGroup.AttackSummonList;
            for ( int i = pSummonList.Count - 1; i >= 0; --i )
            {
                pSummonList[i].Dead();
                NGlobal.MPhase.ActorGroup.Remove( pSummonList[i] );
            }
        });

        // Reset synchronously, before the UI callback runs, so ClearDefence can fire again in the
        // next phase.
        m_bClearDefence = false;
    }

    private System.Collections.IEnumerator StateAttackTalk( params object[] pParams )
    {
        //玩家方-计算Normal Discrete
        yield return StartCoroutine( NGlobal.Discrete.Calculate( EActorSide.EAS_Attack ) );

        //怪物方-计算OnAttack Discrete
        yield return StartCoroutine( NGlobal.Discrete.Calculate( EActorSide.EAS_Defence ) );

        // Incremented before logging, so the first turn of a phase logs 1; the phase number is
        // logged 1-based.
        ++NGlobal.MPhase.TurnCount;
        NDebug.Log("Turn {0} of phase {1}: hero {2} attacks", NGlobal.MPhase.TurnCount, NGlobal.MBattleField.ActivePhaseIndex + 1, m_iActiveAttackIndex);
        // Both calls get BossTurnCount before its increment below, which happens only in
        // BossWarmUp and BossFinal phases.
        NGlobal.MBattleField.BattleFieldState.UpdateTurnCount(NGlobal.MBattleField.BossTurnCount);
        NContainerGame.Instance.UpdateTurn(NGlobal.MBattleField.BossTurnCount);
        if (NGlobal.MPhase.CurPhaseType == EPhaseType.EPT_BossWarmUp ||
            NGlobal.MPhase.CurPhaseType == EPhaseType.EPT_BossFinal)
        {
            NGlobal.MBattleField.BossTurnCount ++;
        }
        // The turn UI, prop appearance and the Attack state all wait TurnAttackTime seconds after
        // the turn counters update.
        yield return new UnityEngine.WaitForSeconds(NGlobal.ParameterInfo.TurnAttackTime);
        
        //UI
        UIBeginTurn( m_iActiveAttackIndex, true );

        //陷阱，道具等发射先
        NGlobal.MPhase.AppearProp();

        // Entered with no parameters; StateAttack reads only fields.
        SetState( EBFTState.EBFTS_Attack );
    }

    private System.Collections.IEnumerator StateDefenceTalk( params object[] pParams )
    {
        //玩家方-FSkill Discrete
        yield return StartCoroutine(NGlobal.Discrete.Calculate(EActorSide.EAS_Attack));

        // Waits TurnWait seconds after the attack-side calculation before the stage UI changes.
        yield return new UnityEngine.WaitForSeconds( NGlobal.ParameterInfo.TurnWait );

        // In MPVP the host sees the defence turn, while the guest sees an attack turn and gets
        // input control.
        if (m_bMPVPState)
        {
            long selfid = NGlobal.MBattleField.LevelSceneData.userid;
            long hostid = NGlobal.MBattleField.LevelSceneData.userids[0];
            if (selfid == hostid)
            {
                NContainerGame.Instance.ChangeStageState(EStageState.ESS_TurnDefence);
            }
            else
            {
                NContainerGame.Instance.ChangeStageState(EStageState.ESS_TurnAttack);
                NContainerGame.Instance.inputControl.StateControlNoPos();
            }
        }
        else
        {
            NContainerGame.Instance.ChangeStageState(EStageState.ESS_TurnDefence);
        }
        yield return new UnityEngine.WaitForSeconds(NGlobal.ParameterInfo.TurnDefenceTime);

        // PVE goes straight to Defence with the skill list. Otherwise defence summons fire first,
        // then Adjudgment removes the dead. Only if its config allows does the defence index
        // advance, the turn UI begin and the Defence state start.
        if ( m_bPVEState )
        {
            SetState( EBFTState.EBFTS_Defence, pParams );
        }
        else
        {
            yield return StartCoroutine( TurnSummon( EActorSide.EAS_Defence ) );
            Adjudgment( () => 
            {
                AddActiveIndex( EActorSide.EAS_Defence );

                UIBeginTurn( m_iActiveDefenceIndex, false );

                SetState( EBFTState.EBFTS_Defence );
            } );
        }
    }

    private void StateRing( params object[] pParams )
    {
        // The layout comes from SubTurnCount: [0] the rings that can use a skill, [1] the actor
        // whose action triggered this, [2] the side counted down, [3] the flag to ignore sides,
        // [4] the state to enter afterwards.
        System.Collections.Generic.List<NActor> pSkillList =
            (System.Collections.Generic.List<NActor>)pParams[0];
        NActor pActor = pParams[1] as NActor;

        EActorSide eActorSide = (EActorSide)pParams[2];
        bool bIgnoreActorSide = (bool)pParams[3];
        EBFTState eBFTState = (EBFTState)pParams[4];

        float fWaitTime = 0.0f;
        foreach ( NActor pRingActor in pSkillList )
        {
            NActorRing pRing = pRingActor as NActorRing;
            
            // A ring acts when sides are ignored (PVE) or when it belongs to the side just counted
            // down; other rings are skipped.
            bool bTurnRing = false;
            if ( bIgnoreActorSide )
            {
                bTurnRing = true;
            }
            else if ( pRing.ActorSide.Equals( eActorSide ) )
            {
                bTurnRing = true;
            }

            if ( !bTurnRing )
            {
                continue;
            }

            //计算TurnRing
            if ( pRing.CurTurnCount < 0 )
            {
                //计算拍死
                NIntent pIntent = new NIntent();
                // A turn count below zero makes the ring die with a NewAction intent and adds
                // NewFSkillDuration; otherwise the ring uses its FSkill and adds FSkillDuration.
                pIntent.Push( "NewAction", true );
                pRing.SetState( EActorState.EAS_Dead, pIntent );

                // Durations add up because the wait covers all rings in turn; two rings of 1.2 and
                // 0.8 seconds delay AfterTurnRing by 2.0 seconds.
                fWaitTime += pRing.NewFSkillDuration;
            }
            else
            {
                pRing.SetState( EActorState.EAS_FSkill );

                fWaitTime += pRing.FSkillDuration;
            }
        }

        // A total at or below MaxE, for example when no ring matched the side, continues at once
        // without a coroutine.
        if ( fWaitTime > NConstValue.MaxE )
        {
            StartCoroutine( WaitTurnRing( fWaitTime, pActor, eBFTState ) );
        }
        else
        {
            AfterTurnRing( pActor, eBFTState );
        }
    }

    private void StateNeutral( params object[] pParams )
    {
        
    }

    private void StatePause( params object[] pParams )
    {
        
    }

    private System.Collections.IEnumerator StateContinue( params object[] pParams )
    {
        // Only the BossFinal phase, as reported by SysPhaseInfo, waits WaitBossDeadTime before the
        // checks.
        if ( NGlobal.MBattleField.SysPhaseInfo.PhaseType == EPhaseType.EPT_BossFinal )
        {
            yield return new UnityEngine.WaitForSeconds(NGlobal.ParameterInfo.WaitBossDeadTime);
        }

        // m_bClearDefence is set before the coroutine starts, so the re-check in the Adjudgment
        // callback below cannot start a second ClearDefence.
        if ( DefenceDeadAll() && !m_bClearDefence )
        {
            m_bClearDefence = true;
            StartCoroutine( ClearDefence() );
        }
        else
        {
            // The stage UI after TurnWait: in MPVP the host sees an attack turn and the guest a
            // defence turn.
            yield return new UnityEngine.WaitForSeconds( NGlobal.ParameterInfo.TurnWait );
            if (m_bMPVPState)
            {
                long selfid = NGlobal.MBattleField.LevelSceneData.userid;
                long hostid = NGlobal.MBattleField.LevelSceneData.userids[0];
                if (selfid == hostid)
                {
                    NContainerGame.Instance.ChangeStageState(EStageState.ESS_TurnAttack);
                }
                else
                {
                    NContainerGame.Instance.ChangeStageState(EStageState.ESS_TurnDefence);
                }
            }
            else
            {
                NContainerGame.Instance.ChangeStageState(EStageState.ESS_TurnAttack);
            }

            // Attack summons fire and finish before dead actors are removed.
            yield return StartCoroutine( TurnSummon( EActorSide.EAS_Attack ) );

            Adjudgment( () =>
            {
                // Checked again because the dead removal in Adjudgment may have just removed the
                // last defenders killed by the summons.
                if ( DefenceDeadAll() && !m_bClearDefence )
                {
                    m_bClearDefence = true;
                    StartCoroutine( ClearDefence() );
                }
                else
                {
                    // Advances to the next hero, wrapping to 0 after the last ID, before the next
                    // AttackTalk.
                    AddActiveIndex( EActorSide.EAS_Attack );

                    SetState( EBFTState.EBFTS_AttackTalk );
                }
            } );
        }
    }

    private System.Collections.IEnumerator StateNextPVPPhase( params object[] pParams )
    {
        // Clears both deferred requests so a request from the finished round is not served in the
        // next one.
        m_bEndLevelLater = false;
        m_bQuitLevelLater = false;
        NGlobal.MBattleField.BattleFieldState.EndCheckTimer();

        // The disappear effect plays on every hero, and decorations are hidden after a fixed 2
        // second wait.
        foreach (NActor pActor in NGlobal.MPhase.ActorGroup.ActorList)
        {
            if (pActor.m_eType == EActorType.EAT_Hero)
            {
                NGlobal.MEffect.PlayEffect(pActor.transform,
                    NGlobal.ParameterInfo.DisappearEffect, ESizeType.EST_0, UnityEngine.Quaternion.identity);
            }
        }
        yield return new UnityEngine.WaitForSeconds(2f);
        
        foreach (NActor pActor in NGlobal.MPhase.ActorGroup.ActorList)
        {
            if (pActor.m_eType == EActorType.EAT_Hero)
            {
                NActorHero hero = pActor as NActorHero;
                hero.ShowDecorate(false);
            }
        }
        //Unload
        System.Collections.Generic.Dictionary<string, int> pCurModelDict =
                new System.Collections.Generic.Dictionary<string, int>();
        // The unload call gets an empty model dictionary, an empty audio list and eight copies of
        // DisappearEffect in the effect list.
        System.Collections.Generic.List<string> pCurEffectList =
            new System.Collections.Generic.List<string>();
        string sEffect = NGlobal.ParameterInfo.DisappearEffect;
        for (int i = 0; i < 8; i++)
        {
            pCurEffectList.Add(sEffect);
        }
        System.Collections.Generic.List<string> pCurAudioList =
                new System.Collections.Generic.List<string>();
        NGlobal.BFBake.Unload(pCurModelDict, pCurEffectList, pCurAudioList);

        // Actors are unloaded and the final phase ended before the panels reset.
        NGlobal.MPhase.UnloadAll();
        NGlobal.MPhase.EndFinalPhase();

        yield return new UnityEngine.WaitForSeconds(1f);
        
        // Both blood panels are reset to 0 and emptied before the bake runs again.
        NContainerGame.Instance.playerControl.trackslider.ResetBloodValue = 0f;
        NContainerGame.Instance.playerControl.ClearPlayerItem();

        NContainerGame.Instance.pvpBlood.trackslider.ResetBloodValue = 0f;
        NContainerGame.Instance.pvpBlood.ClearPlayerItem();
        // Polls once per frame until the new bake reports FinishBake; only then are the panels
        // refreshed.
        NGlobal.BFBake.Init();
        while (!NGlobal.BFBake.FinishBake)
        {
            yield return null;
        }
        NContainerGame.Instance.playerControl.RefreshPanel();
        NContainerGame.Instance.pvpBlood.RefreshPanel();

        // Indices return to their initial values, 0 for attack and -1 for defence, before
        // BeginLevel restarts the level.
        m_iActiveAttackIndex = 0;
        m_iActiveDefenceIndex = -1;
        NGlobal.MPhase.ActiveIndex = 0;

        StartCoroutine(NGlobal.MBattleField.BeginLevel());
    }

    private bool EndTurn()
    {
        // The turn UI is reset first; the returned value is the battle field state's own EndTurn
        // result, which SyncDataNow treats as the level having ended.
        NContainerGame.Instance.ResetTurn();

        return NGlobal.MBattleField.BattleFieldState.EndTurn();
    }

    private System.Collections.IEnumerator SyncDataNow( NActor pActor )
    {
        //在怪物方出手，尝试调用 角色回合行为结束 同步数据
        
        NGlobal.MBattleField.BattleFieldState.SyncDataNow();

        // Polls once per frame until SyncDataAll; m_bCalculateTurnNow stays set the whole time, so
        // CalculateTurn ignores calls.
        while (!NGlobal.MBattleField.BattleFieldState.SyncDataAll)
        {
            yield return null;
        }

        //检查是否Level结束
        bool bEndLevel = EndTurn();
        // On level end the coroutine stops here and leaves m_bCalculateTurnNow set, so no further
        // turn calculation starts.
        if ( bEndLevel )
        {
            yield break;
        }

        NGlobal.MData.StatisticData();

        // If ChangeState holds and the mode is PVE, defenders with a skill go straight to
        // DefenceTalk with no countdown; without them all rings and buffs count down and the flow
        // goes to Continue. Outside PVE, a living defence side is counted down and DefenceTalk
        // follows, otherwise the attack side and Continue. If ChangeState fails, the attack side
        // (all sides in PVE) is counted down, then Continue.
        Adjudgment( () =>
        {
            if ( ChangeState( pActor ) )
            {
                if ( m_bPVEState )
                {
                    System.Collections.Generic.List<NActor> pSkillList =
                        SkillActorList(NGlobal.MPhase.ActorGroup.DefenceList);
                    if ( pSkillList.Count != 0 )
                    {
                        SetState( EBFTState.EBFTS_DefenceTalk, pSkillList );
                    }
                    else
                    {
                        SubTurnCount( pActor, EActorSide.EAS_Attack, true, EBFTState.EBFTS_Continue );
                    }
                }
                else
                {
                    if ( NGlobal.MPhase.DefenceLive )
                    {
                        SubTurnCount( pActor, EActorSide.EAS_Defence, false, EBFTState.EBFTS_DefenceTalk );
                    }
                    else
                    {
                        SubTurnCount( pActor, EActorSide.EAS_Attack, false, EBFTState.EBFTS_Continue );
                    }
                }
            }
            else
            {
                bool bIgnoreActorSide = m_bPVEState;
                SubTurnCount( pActor, EActorSide.EAS_Attack, bIgnoreActorSide, EBFTState.EBFTS_Continue );
            }
        } );
    }

    private void EndLevel( EBattleRes eBR, bool bEndLevel )
    {
        // CanEndLevel is checked before the one-shot flag, so a refused call does not use up the
        // single end.
        if ( !NGlobal.MBattleField.BattleFieldState.CanEndLevel( bEndLevel ) )
        {
            return;
        }

        //以防多次调用
        if ( m_bAlreadyEnd )
        {
            return;
        }
        m_bAlreadyEnd = true;
        NDebug.Log("Level end: {0}", eBR);

        // Sets the bit of value 8 in ControlState and leaves the other bits unchanged.
        NGlobal.MBattleField.ControlState |= 8;

        bool bContinuationUI = false;

        // A win shows the win UI. A loss first kills every attack actor, then shows the lose UI
        // when ending, whose result may ask for continuation, or the quit UI when quitting. Other
        // results show no UI.
        switch ( eBR )
        {
        case EBattleRes.EBR_Win:
            NGlobal.MBattleField.BattleFieldState.WinUI( eBR );
            break;
        case EBattleRes.EBR_Lose:
            foreach ( NActor pActor in NGlobal.MPhase.ActorGroup.AttackList )
            {
                pActor.Dead();
            }

            if ( bEndLevel )
            {
                bContinuationUI = NGlobal.MBattleField.BattleFieldState.LoseUI( eBR );
            }
            else
            {
                NGlobal.MBattleField.BattleFieldState.QuitUI( eBR );
            }
            break;
        }

        // When continuation is offered, a menu opens and statistics, unload and the final EndLevel
        // or QuitLevel are all skipped.
        if ( bContinuationUI )
        {
            //战斗继续UI
            NIntent pIntent = new NIntent();
            pIntent.Push( "Menu", false );
            NContainerGame.Instance.OpenMenu( pIntent );
        }
        else
        {
            //计费数据
            NGlobal.MData.StatisticData();

            // Unloading waits 1 second in UnloadAllLate, while EndLevel or QuitLevel on the state
            // runs right away.
            StartCoroutine( UnloadAllLate() );

            if ( bEndLevel )
            {
                NGlobal.MBattleField.BattleFieldState.EndLevel( eBR );
            }
            else
            {
                NGlobal.MBattleField.BattleFieldState.QuitLevel( eBR );
            }
        }
    }

    //判断是否怪物方消失和胜利判定
    private bool DefenceDeadAll()
    {
        // True when the DefenceList count equals ActorBarrierCount, for example 2 and 2; an empty
        // list with a count of 0 also returns true.
        return NGlobal.MPhase.ActorGroup.DefenceList.Count == NGlobal.MPhase.ActorGroup.ActorBarrierCount;
    }

    private System.Collections.IEnumerator WaitTurnRing( float fWaitTime, NActor pActor, EBFTState eBFTState )
    {
        // Waits the summed ring durations from StateRing before continuing.
        yield return new UnityEngine.WaitForSeconds( fWaitTime );

        AfterTurnRing( pActor, eBFTState );
    }

    private void AfterTurnRing( NActor pActor, EBFTState eBFTState)
    {
        // Every living actor resets its turn before dead actors are removed and the target state
        // is entered.
        ResetActor();

        Adjudgment( () =>
        {
            SetState(eBFTState);
        } );
    }

    private bool ChangeState( NActor pActor )
    {
        // The source of the action decides the branch: an attack actor while the attack side
        // lives, or a ring whose From is on the attack side, returns true; everything else returns
        // false.
        if ( pActor.ActorSide == EActorSide.EAS_Attack && NGlobal.MPhase.AttackLive )
        {
            return true;
        }
        else if ( pActor.m_eType == EActorType.EAT_Ring )
        {
            NActorRing pRing = pActor as NActorRing;
            if ( pRing.From.ActorSide == EActorSide.EAS_Attack )
            {
                return true;
            }
        }
        return false;
    }

    private void Adjudgment( DGAfterAdjudgment pAfterAdjudgment )
    {
        // Dead actors are always removed; the callback runs only when the config's
        // IsAfterAdjudgment is true, otherwise no next state is set from here.
        DeadActor();

        NBattleFieldStateConfig pBFStateConfig = NGlobal.MBattleField.BattleFieldState.BattleFieldStateConfig;
        if ( pBFStateConfig.IsAfterAdjudgment() )
        {
            pAfterAdjudgment();
        }
    }

    private System.Collections.IEnumerator ClearDefence()
    {
        // Treasures are collected, then every attack summon and defender is marked dead; DeadActor
        // removes them and records their models.
        NGlobal.MDrop.CollectTreasures();
        foreach ( NActor pActor in NGlobal.MPhase.ActorGroup.AttackSummonList )
        {
            pActor.SetState( EActorState.EAS_Dead );
        }
        foreach ( NActor pActor in NGlobal.MPhase.ActorGroup.DefenceList )
        {
            pActor.SetState( EActorState.EAS_Dead );
        }
        DeadActor();

        EPhaseType eNextPhaseType = NGlobal.MBattleField.NextPhaseMode();
        // The warning audio, boss music and warning UI play only when the next phase is a boss
        // phase and the current one is not.
        if ( eNextPhaseType == EPhaseType.EPT_BossWarmUp || eNextPhaseType == EPhaseType.EPT_BossFinal )
        {
            if ( NGlobal.MBattleField.SysPhaseInfo.PhaseType != EPhaseType.EPT_BossWarmUp &&
                NGlobal.MBattleField.SysPhaseInfo.PhaseType != EPhaseType.EPT_BossFinal )
            {
                //Boss来了 播放警告 开始boss的背景音乐
                NGlobal.MAudio.PlayAudio( NGlobal.ParameterInfo.WarningAudio, EAudioType.EAT_AudioClip );
                NGlobal.MAudio.PlayBGM(EBGMType.EBGMT_Boss);
                NContainerGame.Instance.ChangeStageState(EStageState.ESS_BossWarning);
            }
        }

        if ( NGlobal.MPhase.CurPhaseType != EPhaseType.EPT_BossFinal )
        {
            // Except in BossFinal, waits until every recorded model is inactive, checking once per
            // frame; the loop yields at least one frame even when the list is empty.
            bool bAllModelValid = false;
            while ( !bAllModelValid )
            {
                bAllModelValid = true;
                foreach ( NModel pModel in m_pUsedModelList )
                {
                    if ( pModel.Active )
                    {
                        bAllModelValid = false;
                        break;
                    }
                }
                yield return null;
            }
        }

        // Cleared in every case, including BossFinal, where the models were not awaited.
        m_pUsedModelList.Clear();
        
        //boss退场
        if ( NGlobal.MBattleField.SysPhaseInfo.PhaseType == EPhaseType.EPT_BossWarmUp )
        {
            // After BossWarmUp the boss leave UI shows between two waits of PhaseBossWarmUpUITime.
            yield return new UnityEngine.WaitForSeconds( NGlobal.ParameterInfo.PhaseBossWarmUpUITime );
            NContainerGame.Instance.ChangeStageState(EStageState.ESS_BossLeave);
            yield return new UnityEngine.WaitForSeconds( NGlobal.ParameterInfo.PhaseBossWarmUpUITime );
        }
        // The phase ends before the next hero is chosen, so the new phase opens on the hero after
        // the last one that acted.
        NGlobal.MPhase.EndCurrentPhase();
        
        AddActiveIndex( EActorSide.EAS_Attack );
        SetState( EBFTState.EBFTS_EndPhase );
    }

    private void DeadActor()
    {
        System.Collections.Generic.List<NActor> pActorList = NGlobal.MPhase.ActorGroup.ActorList;
        // Runs from the end, so removing an actor does not skip the next one; models are kept for
        // the wait in ClearDefence, and actors without a model are still removed.
        for ( int i = pActorList.Count - 1; i >= 0; --i )
        {
            if ( pActorList[i].CurState == EActorState.EAS_Dead )
            {
                if (pActorList[i].Model != null)
                {
                    m_pUsedModelList.Add(pActorList[i].Model);
                }
                pActorList[i].Dead();
                
                NGlobal.MPhase.ActorGroup.Remove(pActorList[i]);
            }
        }
    }

    private void ResetActor()
    {
        foreach ( NActor pActor in NGlobal.MPhase.ActorGroup.ActorList )
        {
            // Dead actors keep their state; all others reset for the next turn.
            if ( pActor.CurState != EActorState.EAS_Dead )
            {
                pActor.ResetTurn();
            }
        }
    }

    private bool IsSleepAll()
    {
        foreach ( NActor pActor in NGlobal.MPhase.ActorGroup.ActorList )
        {
            // Dead actors are ignored, so an empty list or one with only dead actors returns true.
            if ( pActor.CurState == EActorState.EAS_Dead )
            {
                continue;
            }
            if ( pActor.CurState != EActorState.EAS_Sleep )
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Reads UsingASkill from ActiveActor as NActorHero; an active actor that is not a hero counts
    /// as not using a skill.
    /// </summary>
    private bool IsUsingASkill()
    {
        NActorHero pActor = NGlobal.MPhase.ActiveActor as NActorHero;
        return pActor != null && pActor.UsingASkill;
    }

    private System.Collections.Generic.List<NActor> SkillActorList(System.Collections.Generic.List<NActor> pActorList)
    {
        System.Collections.Generic.List<NActor> pNewActorList = new System.Collections.Generic.List<NActor>();
        foreach (NActor pActor in pActorList)
        {
            // Builds a new list in input order, keeping living actors whose CanSkill is true; an
            // empty input gives an empty list, which callers test with Count.
            if (pActor.CurState == EActorState.EAS_Dead)
            {
                continue;
            }

            if (pActor.CanSkill())
            {
                pNewActorList.Add(pActor);
            }
        }

        return pNewActorList;
    }

    private System.Collections.IEnumerator ActorFSkillOneByOne( float fWaitTime, NActor pActor )
    {
        // Each actor waits its own stagger delay, so the skills start one after another.
        yield return new UnityEngine.WaitForSeconds( fWaitTime );

        pActor.SetState( EActorState.EAS_FSkill );
    }

    private void AddActiveIndex( EActorSide eActorSide )
    {
        int iActiveIndex = 0;
        
        // The current active actor is forced to sleep and the side's index advances modulo its ID
        // count; with 3 attack IDs, index 2 becomes 0 and -1 becomes 0. Without an active actor
        // nothing changes except the warning.
        if ( NGlobal.MPhase != null && NGlobal.MPhase.ActiveActor != null )
        {
            NIntent pIntent = new NIntent();
            pIntent.Push( "Force", true );
            NGlobal.MPhase.ActiveActor.SetState( EActorState.EAS_Sleep, pIntent );

            if ( eActorSide == EActorSide.EAS_Attack )
            {
                ++m_iActiveAttackIndex;
                m_iActiveAttackIndex %= NGlobal.MBattleField.BattleFieldState.CurAttackIDs.Length;
                iActiveIndex = m_iActiveAttackIndex;
            }
            else if ( eActorSide == EActorSide.EAS_Defence )
            {
                ++m_iActiveDefenceIndex;
                m_iActiveDefenceIndex %= NGlobal.MBattleField.BattleFieldState.CurDefenceIDs.Length;
                iActiveIndex = m_iActiveDefenceIndex;
            }
            
            // For a side other than attack or defence, index 0 is passed.
            NGlobal.MPhase.SetActiveIndex( iActiveIndex, eActorSide );
        }   
        else
        {
            NDebug.LogWarning( "NGlobal.MPhase === null || NGlobal.MPhase.ActiveActor is null!" );
        }
        
    }

    private System.Collections.IEnumerator TurnSummon( EActorSide eActorSide )
    {
        System.Collections.Generic.List<NActor> pSummonSkillList = 
            eActorSide == EActorSide.EAS_Attack ?
            SkillActorList( NGlobal.MPhase.ActorGroup.AttackSummonList ) :
            SkillActorList( NGlobal.MPhase.ActorGroup.DefenceSummonList );

        float fSummonTurnTime = 0.0f;
        if ( pSummonSkillList.Count != 0 )
        {
            // Each entry is cast to NActorSummon. The wait is the sum of FSkillSumTime plus the
            // stagger: two summons of 1.5 and 2.0 seconds with a 0.5 interval leave fWaitTime at
            // 1.0, for 4.5 seconds in total.
            fSummonTurnTime =
                pSummonSkillList.Select(actor => (actor as NActorSummon).FSkillSumTime()).Sum();

            float fWaitTime = 0.0f;
            foreach ( NActor pActor in pSummonSkillList )
            {
                StartCoroutine( ActorFSkillOneByOne( fWaitTime, pActor ) );
                fWaitTime += NGlobal.ParameterInfo.DefenceFSkillIntervalTime;
            }
            fSummonTurnTime += fWaitTime;
            yield return new UnityEngine.WaitForSeconds( fSummonTurnTime );
        }
        else
        {
            // With no summon able to act, the coroutine still yields one frame.
            yield return null;
        }
    }

    private void SubTurnCount( NActor pCurrentActor, EActorSide eActorSide, bool bIgnoreActorSide, EBFTState eBFTState )
    {
        // Rings lose one turn when sides are ignored or when they belong to eActorSide; StateRing
        // kills those that fall below zero.
        foreach ( NActor pActor in NGlobal.MPhase.ActorGroup.RingList )
        {
            NActorRing pRing = pActor as NActorRing;

            if ( bIgnoreActorSide )
            {
                pRing.CurTurnCount--;
            }
            else if ( pRing.ActorSide.Equals( eActorSide ) )
            {
                pRing.CurTurnCount--;
            }
        }

        // Every actor, dead or alive, counts down and applies its buffs with the same side rules.
        foreach ( NActor pActor in NGlobal.MPhase.ActorGroup.ActorList )
        {
            //检查Buff 
            pActor.BuffQueue.SubTurnCount( eActorSide, bIgnoreActorSide );
            pActor.BuffQueue.TurnBuff( eActorSide, bIgnoreActorSide );
        }

        System.Collections.Generic.List<NActor> pSkillList = SkillActorList(NGlobal.MPhase.ActorGroup.RingList);
        //计算倒计时 玩家更改状态
        //计算FSkill
        if ( pSkillList.Count != 0 )
        {
            // The parameter order must match the unpacking in StateRing.
            SetState( EBFTState.EBFTS_Ring, pSkillList, pCurrentActor, eActorSide,
                bIgnoreActorSide, eBFTState );
        }
        else
        {
            // With no ring able to act, the flow continues at once through reset, adjudgment and
            // the target state.
            AfterTurnRing( pCurrentActor, eBFTState );
        }
    }

    private void UIBeginTurn( int m_iActiveIndex, bool bAttackSide )
    {
        EActorSide eActorSide = NGlobal.MBattleField.BattleFieldState.ThisActorSide;

        // The second BeginTurn argument is true when the side taking the turn is this client's
        // ThisActorSide and false otherwise.
        if ( bAttackSide && eActorSide == EActorSide.EAS_Attack )
        {
            NContainerGame.Instance.BeginTurn(m_iActiveAttackIndex, true);
        }
        else if ( bAttackSide && eActorSide == EActorSide.EAS_Defence )
        {
            NContainerGame.Instance.BeginTurn(m_iActiveAttackIndex, false);
        }
        else if ( !bAttackSide && eActorSide == EActorSide.EAS_Attack )
        {
            NContainerGame.Instance.BeginTurn(m_iActiveDefenceIndex, false);
        }
        else if ( !bAttackSide && eActorSide == EActorSide.EAS_Defence )
        {
            NContainerGame.Instance.BeginTurn(m_iActiveDefenceIndex, true);
        }
    }

    private void UISetHeroAttack()
    {
        
    }

    private System.Collections.IEnumerator UnloadAllLate()
    {
        // A fixed 1 second delay before the level unloads and the final phase ends.
        yield return new UnityEngine.WaitForSeconds( 1.0f );

        NGlobal.MBattleField.UnloadLevel();
        NGlobal.MPhase.EndFinalPhase();
    }

    void Awake()
    {
        // Registers this instance as NGlobal.BFTurnState.
        NGlobal.BFTurnState = this;
    }

    private System.Collections.IEnumerator Start()
    {
        // Waits frame by frame for the battle field and its state, so both mode flags stay false
        // until then.
        while ( NGlobal.MBattleField == null || NGlobal.MBattleField.BattleFieldState == null )
        {
            yield return null;
        }

        // PVE is a bit test, so any game type that shares a bit with EGT_PVE counts; MPVP needs an
        // exact match.
        m_bPVEState = ( NGlobal.MBattleField.BattleFieldState.GameType & EGameType.EGT_PVE ) > 0;
        m_bMPVPState = NGlobal.MBattleField.BattleFieldState.GameType.Equals(EGameType.EGT_MPVP);
    }
    //----------DELEGATE----------
    private delegate void DGAfterAdjudgment();
    /// <summary>
    /// The type of m_pStateBeginPhase, called with no arguments at each phase start.
    /// </summary>
    public delegate void DGStateBeginPhase();
}
