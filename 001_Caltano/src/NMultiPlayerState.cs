/*
 * Abstract base for turn-based battles shared by several networked players. Enter resets shared
 * state, reads host info and registers game-channel push handlers. Local aim, attack, sync and
 * step actions go out through NRequest.RequestGamePush, and incoming pushes reach ResponsePush,
 * which dispatches on EGameDataType to the Push handlers. Those handlers update per-player flags
 * in m_pMultiPlayerDict and drive NGlobal.MPhase. Host sync data is held until every player has
 * reported, then copied into NSyncData and CustomRandom. FixedUpdate smooths remote aim and ticks
 * a per-turn countdown that sends a step-actor push when it runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.norbelio.common.proto.client;

public abstract class NMultiPlayerState : NBattleFieldState
{
    /// <summary>
    /// 多人同步ActorData参数代理
    /// </summary>
    public delegate void ParaDelegate(Dictionary<string, NMultiPlayer> pDict);
    /// <summary>
    /// Invoked by PushSyncData after every accepted sync push, with the whole player dictionary,
    /// whether or not all players have synced yet.
    /// </summary>
    public ParaDelegate DGSyncActor;

    /// <summary>
    /// Set in InitHostInfo from LevelSceneData: the local user id, the first entry of userids, and
    /// whether the two are equal.
    /// </summary>
    protected long m_lPlayerID;
    protected long m_lHostID;
    protected bool m_bHost;

    /// <summary>
    /// Never assigned in this class; at zero the countdown expires on the first second that ticks
    /// past its start.
    /// </summary>
    protected int m_iWaitTime;      //回合等待时间（秒）。
    /// <summary>
    /// Last whole second seen by UpdateFinalCountdown, so the countdown UI is refreshed at most
    /// once per second.
    /// </summary>
    private int m_iCurTime;
    /// <summary>
    /// True from BeginTurn until a running attack, an accepted PushAttack run, or countdown expiry
    /// clears it.
    /// </summary>
    private bool m_bFinalCountdown;
    private int m_iBeginFinalCountdownTime;

    /// <summary>
    /// Keyed by the player string id that leads every sync, attack and step payload; nothing in
    /// this class adds entries.
    /// </summary>
    protected Dictionary<string, NMultiPlayer> m_pMultiPlayerDict = new Dictionary<string, NMultiPlayer>();
    /// <summary>
    /// PushPrepare marks a player prepared only if its dictionary key appears in this array.
    /// </summary>
    protected string[] m_pEnterMultiPlayerIDs = new string[0];

    /// <summary>
    /// Held until every player has synced, then copied to NSyncData and CustomRandom in
    /// PushSyncData.
    /// </summary>
    protected string m_sSyncActorData = string.Empty;       //来自Host的ActorData。
    protected string m_sSyncCommonData = string.Empty;      //来自Host的CommonData。
    protected string m_sSyncRandom = string.Empty;          //来自Host的Random种子。
    /// <summary>
    /// String ids used as dictionary keys and payload prefixes; they are not assigned in this
    /// class.
    /// </summary>
    protected string m_sPlayerID = string.Empty;
    protected string m_sHostID = string.Empty;
    protected RoomGameType m_eRoomGameType;

    /// <summary>
    /// Supplies the cached close messages replayed in RequestPrepare, so it must be set before that
    /// call.
    /// </summary>
    protected NDataMultiPlayerPackage m_pMultiPlayerPackage;

    protected bool m_bCanEndLevel;
    //是否可以离开关卡
    protected bool m_bQuitLevelActive = true;

    //AIM平滑消息
    private bool m_bSmoothAim;
    private float m_fSmoothAimElapsedTime;
    /// <summary>
    /// Duration in seconds of the lerp from m_vLastDir to m_vCurDir run by UpdateSmoothAim.
    /// </summary>
    private float m_fSmoothAimTime = 0.5f;
    private Vector2 m_vLastDir = Vector2.zero;
    private Vector2 m_vCurDir = Vector2.zero;

    protected NMultiPlayerState()
    {

    }

    public Dictionary<string, NMultiPlayer> MultiPlayerDict
    {
        get { return m_pMultiPlayerDict; }
    }

    public override bool PrepareAll
    {
        get 
        {
            // Once the turn state is in a quit or end state, waiting on other players is skipped
            // by reporting everyone prepared.
            if (IsStateFinish())
            {
                return true;
            }
            return m_bPrepareAll; 
        }
    }

    public override bool SyncDataAll
    {
        get
        {
            if (IsStateFinish())
            {
                return true;
            }
            // Reading this while all players have synced clears every player's SyncData and dirty
            // flags for the next round; m_bSyncDataAll itself stays true until SyncDataNow resets
            // it.
            if (m_bSyncDataAll)
            {
                foreach (KeyValuePair<string, NMultiPlayer> pPair in m_pMultiPlayerDict)
                {
                    pPair.Value.SyncData = false;
                }
                foreach (KeyValuePair<string, NMultiPlayer> pPair in m_pMultiPlayerDict)
                {
                    pPair.Value.CleanDirty();
                }
            }
            return m_bSyncDataAll;
        }
    }

    public string PlayerID
    {
        get { return m_sPlayerID; }
    }

    public override void Enter()
    {
        base.Enter();
        NRingInfo.m_pIDDict.Clear();
        // RealCalc stays false except for the moment the host reads SyncRandom in
        // RequestPushSyncData.
        NGlobal.CustomRandom.RealCalc = false;

        // Auto attack is turned off, and AutoBattle returns a zero vector for every actor.
        NGlobal.MGame.AutoAttack = false;

        InitHostInfo();
        InitMultiPlayer();
        RegisterPush();
    }

    public override void BeginTurn(NActor pActor)
    {
        // The countdown starts on every turn, including other players' turns.
        BeginFinalCountdown();
        if (!MyTurn())
        {
            // On another player's turn input is locked and base.BeginTurn is skipped; the turn
            // advances only through pushes.
            NGlobal.MBattleField.ControlState |= BattleFieldControlState.GLOBAL_INPUT_CONTROL_DIS;
        }
        else
        {
            NGlobal.MBattleField.ControlState &= ~BattleFieldControlState.GLOBAL_INPUT_CONTROL_DIS;
            if (NGlobal.MBattleField.BattleFieldState.GameType != EGameType.EGT_MPVP)
            {
                NContainerGame.Instance.ChangeStageState(EStageState.ESS_MPVEMyTurn);
            }
            base.BeginTurn(pActor);
        }
    }

    public override Vector2 AutoBattle(NActor pActor)
    {
        return Vector2.zero;
    }

    public override void SyncDataNow()
    {
        base.SyncDataNow();

        // Cleared before the request so SyncDataAll reads false until PushSyncData has heard from
        // every player.
        m_bSyncDataAll = false;

        foreach (KeyValuePair<string, NMultiPlayer> pPair in m_pMultiPlayerDict)
        {
            pPair.Value.RefreshUIState(EMulitiPlayerState.E_Waiting);
        }

        RequestPushSyncData();
    }

    public override void Aim(Vector2 vDir, params object[] pParams)
    {
        base.Aim(vDir, pParams);

        // pParams[0] must be an int; only values divisible by 15 are pushed (30 is sent, 31 is
        // dropped), while base.Aim still applies every call locally.
        if ((int)pParams[0] % 15 != 0)
        {
            return;
        }

        if (MyTurn())
        {
            RequestPushAim(vDir);
        }
    }

    public override void Attack(Vector2 vDir, bool bRun)
    {
        base.Attack(vDir, bRun);

        // A running attack ends the countdown and clears its UI; a push is sent on this player's
        // turn whether or not it runs.
        if (bRun)
        {
            m_bFinalCountdown = false;
            EndFinalCountdown();

            foreach (KeyValuePair<string, NMultiPlayer> pPair in m_pMultiPlayerDict)
            {
                pPair.Value.RefreshUIState(EMulitiPlayerState.E_Idle);
            }
        }

        if (MyTurn())
        {
            RequestPushAttack(vDir, bRun);
        }
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();

        // Remote aim smoothing runs before the countdown on each physics step.
        UpdateSmoothAim();

        UpdateFinalCountdown();
    }

    protected virtual void InitHostInfo()
    {
        m_lPlayerID = NGlobal.MBattleField.LevelSceneData.userid;
        // The first user id is taken as host: with userids [7, 9] and userid 9, this client is not
        // host and cannot end the level.
        m_lHostID = NGlobal.MBattleField.LevelSceneData.userids[0];
        m_bHost = (m_lHostID == m_lPlayerID);

        m_bCanEndLevel = m_bHost;

        m_bQuitLevelActive = true;
    }

    protected virtual void InitMultiPlayer()
    {

    }

    protected virtual void RegisterPush()
    {
        // Clearing first drops handlers from any earlier registration on the Game channel before
        // the five pushes are registered again.
        NGlobal.MNet.CleanPush(NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#GameData", new DelegatePushRPC(ResponsePush), NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#TimeOutPushData", new DelegatePushRPC(ResponsePushTimeOut), NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#ClientCloseConnectData", new DelegatePushRPC(ResponsePushClientCloseConnect), NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#SocketCloseLocalPush", new DelegatePushRPC(NContainerGame.Instance.GameSocketCloseLocalPush), NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#QuitRoomGameResponse", new DelegatePushRPC(ResponsePushQuitLevel), NManagerNet.ENetType.Game);
    }

    protected virtual void UnRegisterPush()
    {
        NGlobal.MNet.CleanPush(NManagerNet.ENetType.Game);
    }

    protected virtual void PlayerQuit(int iZoneID, long lPlayerID)
    {

    }

    protected virtual void PlayerQuit(string sPlayerID)
    {
        // The id is split by NUtils.ParseStringValue into a zone id and a user id; Int32.Parse and
        // Int64.Parse throw FormatException on non-numeric parts.
        string[] sStrings = NUtils.ParseStringValue(sPlayerID);
        int iZoneID = Int32.Parse(sStrings[0]);
        long lPlayerID = Int64.Parse(sStrings[1]);

        PlayerQuit(iZoneID, lPlayerID);
    }

    protected virtual bool MyTurn()
    {
        // Returning false here means input is always locked in BeginTurn and no aim or attack is
        // pushed unless a subclass overrides it.
        return false;
    }

    //=================================网络推送==============================

    #region 网络推送

    public override void RequestPrepare()
    {
        base.RequestPrepare();

        //处理之前缓存的玩家掉线消息
        List<string> lCloseCacheInfo = m_pMultiPlayerPackage.GetCloseCacheInfo();
        // Cached disconnects are replayed newest first, before ResetData clears the package.
        for (int i = lCloseCacheInfo.Count - 1; i >= 0; i--)
        {
            PlayerQuit(lCloseCacheInfo[i]);
        }

        m_pMultiPlayerPackage.ResetData();
    }

    public void RequestPushUseSkill()
    {
        if (IsStateFinish())
        {
            return;
        }

        //index
        string sData = string.Format("{0}", NGlobal.MPhase.ActiveActor.ActorIndex);

        // Unlike the other pushes, this one is sent with NGlobal.MGame.UserID and carries only the
        // active actor's index.
        NRequest.RequestGamePush(NGlobal.MGame.UserID,EGameDataType.EGDT_UseSkill, sData, new DelegateRPC((int error, NRpcParams results) =>
        {
            return;
        }), m_eRoomGameType);
    }

    #region 同步
    protected void RequestPushSyncData()
    {
        if (IsStateFinish())
        {
            return;
        }

        // The payload is "id;actor;common;random"; a non-host sends its id and three empty fields,
        // giving "<id>;;;".
        string sData = string.Empty;
        if (m_bHost)
        {
            NGlobal.CustomRandom.RealCalc = true;
            sData = string.Format("{0};{1};{2};{3}", m_sPlayerID,
                NSyncData.SyncActorData, NSyncData.SyncCommonData, NGlobal.CustomRandom.SyncRandom);
            NGlobal.CustomRandom.RealCalc = false;
        }
        else
        {
            sData = string.Format("{0};{1};{2};{3}", m_sPlayerID, string.Empty, string.Empty, string.Empty);
        }

        // On success the response's game data is fed to PushSyncData, so the sender marks its own
        // player synced the same way as a pushed one.
        NRequest.RequestGamePush(m_lPlayerID, EGameDataType.EGDT_SyncData, sData, delegate(int error, NRpcParams results)
        {
            if (error == 0)
            {
                GamePushResponse response = GamePushResponse.ParseFrom(results[0]);
                GameData gameData = response.Data;
                PushSyncData(gameData.Data);
            }
            else
            {
                NDebug.LogError("user id {0},sync data,{1}", m_lPlayerID, error);
            }
            return;
        }, m_eRoomGameType);
    }

    protected void PushSyncData(string sData)
    {
        // Pushes from ids not in the dictionary are ignored before any field is read.
        string[] sStrings = sData.Split(new char[] { ';' });
        string sIndexID = sStrings[0];

        if (!m_pMultiPlayerDict.ContainsKey(sIndexID))
        {
            return;
        }

        //如果是host玩家，记录同步数据
        if (sIndexID.Equals(m_sHostID))
        {
            // Only the host's payload is stored; the empty fields sent by other players never
            // overwrite it.
            m_sSyncActorData = sStrings[1];
            m_sSyncCommonData = sStrings[2];
            m_sSyncRandom = sStrings[3];
        }

        m_pMultiPlayerDict[sIndexID].SyncData = true;

        //检查是否全部都已经同步数据
        bool bSyncData = true;
        foreach (KeyValuePair<string, NMultiPlayer> pPair in m_pMultiPlayerDict)
        {
            // The loop runs to the end instead of breaking so every player's UI is refreshed; with
            // three players and two synced the result is false, and the third push makes it true.
            bSyncData = (pPair.Value.SyncData && bSyncData);
            if (pPair.Value.SyncData)
            {
                pPair.Value.RefreshUIState(EMulitiPlayerState.E_Idle);
            }
            else
            {
                pPair.Value.RefreshUIState(EMulitiPlayerState.E_Waiting);
            }
        }

        if (DGSyncActor != null)
        {
            DGSyncActor(m_pMultiPlayerDict);
        }

        if (bSyncData)
        {
            // Global sync data and the random seed are applied only once every player has
            // reported.
            NSyncData.SyncActorData = m_sSyncActorData;
            NSyncData.SyncCommonData = m_sSyncCommonData;
            NGlobal.CustomRandom.SyncRandom = m_sSyncRandom;
        }

        m_bSyncDataAll = bSyncData;
    }
    #endregion

    #region 瞄准

    protected void RequestPushAim(Vector2 vDir)
    {
        if (IsStateFinish())
        {
            return;
        }

        NRequest.RequestGamePush(m_lPlayerID,  EGameDataType.EGDT_Aim, vDir.ToS(), delegate(int error, NRpcParams results)
        {
            return;
        }, m_eRoomGameType);
    }

    protected virtual void PushAim(string sData)
    {
        // The new lerp starts from the previous target, not from the direction currently shown, so
        // a push arriving mid-lerp restarts from that target.
        m_vLastDir = m_vCurDir;
        m_vCurDir = sData.ToV2();
        m_bSmoothAim = true;
        m_fSmoothAimElapsedTime = 0;
    }

    #endregion

    #region 战斗

    protected void RequestPushAttack(Vector2 vDir, bool bRun)
    {
        if (IsStateFinish())
        {
            return;
        }

        //判断当前英雄能不能释放技能(技能可能出现冷却)
        if (NGlobal.MPhase.ActiveActor == null)
        {
            return;
        }
        // CanASkill is sent along so receivers copy it onto their active hero in PushAttack.
        bool bCanASKill = (NGlobal.MPhase.ActiveActor as NActorHero).CanASkill;

        string sData = string.Format("{0};{1};{2};{3}", m_sPlayerID, vDir.ToS(), bCanASKill, bRun);

        NRequest.RequestGamePush(m_lPlayerID,EGameDataType.EGDT_Attack, sData, delegate(int error, NRpcParams results)
        {
            return;
        }, m_eRoomGameType);
    }

    protected virtual void RequestPushStepActor()
    {
        if (IsStateFinish())
        {
            return;
        }

        // The payload is "id;activeIndex", and it is applied locally right away through
        // PushStepActor.
        string sData = string.Format("{0};{1}", m_sPlayerID, NGlobal.MPhase.ActiveIndex);

        NRequest.RequestGamePush(m_lPlayerID, EGameDataType.EGDT_StepActor, sData, delegate(int error, NRpcParams results)
        {
            return;
        }, m_eRoomGameType);

        PushStepActor(sData);
    }

    protected virtual void PushAttack(string sData)
    {
        string[] sStrings = sData.Split(new char[]{';'});
        string sIndexID = sStrings[0];
        Vector2 vDir = sStrings[1].ToV2();

        // The sender's skill flag overwrites the local active hero's before the attack is
        // replayed.
        bool bCanASKill = Boolean.Parse(sStrings[2]);
        (NGlobal.MPhase.ActiveActor as NActorHero).CanASkill = bCanASKill;

        bool bRun = Boolean.Parse(sStrings[3]);

        NGlobal.MPhase.Dir(vDir);
        if (bRun)
        {
            // A second running attack from the same player is ignored while its DirtyAttack flag
            // is set.
            if (!m_pMultiPlayerDict[sIndexID].DirtyAttack)
            {
                m_pMultiPlayerDict[sIndexID].DirtyAttack = true;
            }
            else
            {
                return;
            }
        }
        // A push without a run is the sender's drag that was too short: a zero drag cancels the
        // aim here as it did there, and fires nothing.
        if (NGlobal.MPhase.Run(bRun ? vDir : Vector2.zero))
        {
            m_bFinalCountdown = false;
            foreach (KeyValuePair<string, NMultiPlayer> pPair in m_pMultiPlayerDict)
            {
                pPair.Value.RefreshUIState(EMulitiPlayerState.E_Idle);
            }
        }
    }

    /// <summary>
    /// The payload is "colorID;barrageID", both parsed as integers.
    /// </summary>
    protected virtual void PushBarrage(string sData)
    {
        string[] sStrings = sData.Split(new char[] { ';' });
        int iColorID = Int32.Parse(sStrings[0]);
        int iBarrageID = Int32.Parse(sStrings[1]);

        NContainerGame.Instance.SetBarrageText(iColorID, iBarrageID);
    }

    //主机消息，其它玩家接收消息之后执行
    protected virtual void PushUseSkill(string sData)
    {

    }

    #endregion

    #endregion

    #region ResponsePush

    protected virtual void ResponsePushPrepare(string sName, NRpcParams pResults)
    {
        PushPrepare();
    }

    protected void ResponsePush(string sName, NRpcParams pResults)
    {
        // Data types without a case below are ignored.
        GameData pGameData = GameData.ParseFrom(pResults[0]);

        EGameDataType eType = pGameData.DataType;
        string sData = pGameData.Data;

        switch (eType)
        {
            case EGameDataType.EGDT_SyncData:
                PushSyncData(sData);
                break;

            case EGameDataType.EGDT_Aim:
                PushAim(sData);
                break;

            case EGameDataType.EGDT_Attack:
                PushAttack(sData);
                break;

            case EGameDataType.EGDT_Barrage:
                PushBarrage(sData);
                break;

            case EGameDataType.EGDT_UseSkill:
                PushUseSkill(sData);
                break;
            case EGameDataType.EGDT_StepActor:
                PushStepActor(sData);
                break;
        }
    }

    protected virtual void ResponsePushEndLevel(string sName, NRpcParams pResults)
    {

    }

    protected void ResponsePushQuitLevel(string sName, NRpcParams pResults)
    {
        if (IsStateFinish())
        {
            return;
        }

        var pQuitRoomGame = com.norbelio.common.proto.client.QuitRoomGameResponse.ParseFrom(pResults[0]);

        // The quit, timeout and close-connection pushes all end in PlayerQuit with the zone and
        // user id, and are ignored once the state has finished.
        PlayerQuit(pQuitRoomGame.ZoneId, pQuitRoomGame.UserId);
    }

    protected void ResponsePushTimeOut(string sName, NRpcParams pResults)
    {
        if (IsStateFinish())
        {
            return;
        }

        var pTimeOut = com.norbelio.common.proto.client.TimeOutPushData.ParseFrom(pResults[0]);

        PlayerQuit(pTimeOut.ZoneId, pTimeOut.UserId);
    }

    protected void ResponsePushClientCloseConnect(string sName, NRpcParams pResults)
    {
        if (IsStateFinish())
        {
            return;
        }

        var pClientCloseConnect = com.norbelio.common.proto.client.ClientCloseConnectData.ParseFrom(pResults[0]);

        PlayerQuit(pClientCloseConnect.ZoneId, pClientCloseConnect.UserId);
    }
    #endregion

    protected void PushPrepare()
    {
        bool bPrepareAll = true;
        foreach (KeyValuePair<string, NMultiPlayer> pPair in m_pMultiPlayerDict)
        {
            // Prepare is set but never cleared here, so a player stays prepared on later pushes;
            // an empty dictionary counts as all prepared.
            if (m_pEnterMultiPlayerIDs.Contains(pPair.Key))
            {
                pPair.Value.Prepare = true;
                pPair.Value.RefreshUIState(EMulitiPlayerState.E_Idle);
            }
            else
            {
                pPair.Value.RefreshUIState(EMulitiPlayerState.E_Waiting);
            }

            bPrepareAll = (pPair.Value.Prepare && bPrepareAll);
        }

        m_bPrepareAll = bPrepareAll;
    }

    protected virtual void PushStepActor(string sData)
    {
        string[] sStrings = sData.Split(new char[] { ';' });
        string sIndexID = sStrings[0];
        // The first step push from a player is applied; repeats from that player return early
        // while DirtyStepActor stays set.
        if (!m_pMultiPlayerDict[sIndexID].DirtyStepActor)
        {
            m_pMultiPlayerDict[sIndexID].DirtyStepActor = true;
        }
        else
        {
            return;
        }

        int iCurActorIndex = Int32.Parse(sStrings[1]);
        // Only a step that names the current active index cancels the hero's action, stops input
        // and gestures and advances the turn; any step clears the countdown UI.
        if (NGlobal.MPhase.ActiveIndex == iCurActorIndex)
        {
            (NGlobal.MPhase.ActiveActor as NActorHero).CancelAction(m_eThisActorSide == EActorSide.EAS_Attack);
            NContainerGame.Instance.inputControl.StopControl();
            NGlobal.GestureIngame.CancelGesture();
            NGlobal.MPhase.ActiveActor.CalculateTurn();
        }

        EndFinalCountdown();
    }

    #region 回合倒计时

    private void BeginFinalCountdown()
    {
        m_bFinalCountdown = true;
        m_iBeginFinalCountdownTime = CurTime();
        // Start and current second are equal, so the first UI refresh comes when the clock reaches
        // the next second.
        m_iCurTime = m_iBeginFinalCountdownTime;

        NActorHero pActor = NGlobal.MPhase.ActiveActor as NActorHero;

        pActor.RefreshUIState(EMulitiPlayerState.E_Countdown);
        pActor.RefreshUICountdown(m_iWaitTime);
    }

    /// <summary>
    /// 当前时间戳（秒）
    /// </summary>
    private int CurTime()
    {
        // Whole seconds of local time since a fixed reference date, truncated to int.
        return (int)(DateTime.Now.Subtract(DateTime.Parse("1970-1-1"))).TotalSeconds;
    }

    #endregion

    #region 平滑瞄准
    /// <summary>
    /// 平滑瞄准
    /// </summary>
    private void UpdateSmoothAim()
    {
        if (m_bSmoothAim)
        {
            if (m_fSmoothAimElapsedTime <= m_fSmoothAimTime)
            {
                // Elapsed time grows before the lerp, so the first step is already partway; with a
                // 0.02 step the target is reached after about 25 steps, since Vector2.Lerp clamps
                // t to 1.
                m_fSmoothAimElapsedTime += Time.fixedDeltaTime;
                Vector2 vCurDir = Vector2.Lerp(m_vLastDir, m_vCurDir, m_fSmoothAimElapsedTime / m_fSmoothAimTime);
                NGlobal.MPhase.Dir(vCurDir);
            }
            else
            {
                m_bSmoothAim = false;
                m_fSmoothAimElapsedTime = 0;
            }
        }
    }

    private void UpdateFinalCountdown()
    {
        if (m_bFinalCountdown)
        {
            int iCur = CurTime();
            if (iCur > m_iCurTime)
            {
                m_iCurTime = iCur;
                // With a wait time of 20, the UI shows 19 after one second and 0 after twenty; at
                // 21 seconds the countdown stops, input is locked and a step-actor push is sent.
                int iElapsedTime = m_iCurTime - m_iBeginFinalCountdownTime;
                if (NGlobal.MPhase.ActiveActor != null)
                {
                    if (iElapsedTime <= m_iWaitTime)
                    {
                        (NGlobal.MPhase.ActiveActor as NActorHero).RefreshUICountdown(m_iWaitTime - iElapsedTime);
                    }
                    else
                    {
                        m_bFinalCountdown = false;
                        NGlobal.MBattleField.ControlState |= BattleFieldControlState.GLOBAL_INPUT_CONTROL_DIS;
                        RequestPushStepActor();
                    }
                }
            }
        }
    }

    private void EndFinalCountdown()
    {
        if ((NGlobal.MPhase.ActiveActor as NActorHero) != null)
        {
            (NGlobal.MPhase.ActiveActor as NActorHero).RefreshUICountdown(-1);
        }
    }

    #endregion

    private bool IsStateFinish()
    {
        // The five quit and end turn states all count as finished.
        if (NGlobal.BFTurnState.BFTState == EBFTState.EBFTS_QuitLevel || NGlobal.BFTurnState.BFTState == EBFTState.EBFTS_QuitLevelNow ||
				NGlobal.BFTurnState.BFTState == EBFTState.EBFTS_EndLevel || NGlobal.BFTurnState.BFTState == EBFTState.EBFTS_EndLevelNow ||
				NGlobal.BFTurnState.BFTState == EBFTState.EBFTS_EndLevelMidWay)
        {
            return true;
        }
        return false;
    }
}
