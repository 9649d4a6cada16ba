/*
 * Runs the cooperative multiplayer PvE room mode on top of NRoomModeState. Enter sets the wait
 * time, room type and package. InitHostInfo builds the local and host IDs as zone/user strings,
 * and InitMultiPlayer groups the current attack list into one NMultiPlayer per user.
 * m_pMultiPlayerDict is keyed by that same formatted string, and turn checks, quit handling and
 * the host takeover in DepositPlayerByHost all read it. Entry and level-end replies are registered
 * as pushes, and the entry reply is also requested directly. Leaving calls QuitRoomGame only while
 * m_bQuitLevelActive is still set, then ends the level with a signed request.
 */
using com.norbelio.common.proto.client;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class NMPVEState : NRoomModeState
{
    public NMPVEState() { }

    public override void Enter()
    {
        base.Enter();
        m_iWaitTime = 15;
        m_eRoomGameType = RoomGameType.RGT_MPVE;
        m_pMultiPlayerPackage = NGlobal.MGame.MPVEPackage;
    }

    public override bool StateEndLevel() { base.StateEndLevel(); return true; }
    /// <summary>
    /// Quit handling goes to m_pConfig instead of the base class, and success is always reported.
    /// </summary>
    public override bool StateQuitLevel() { m_pConfig.StateQuitLevel(); return true; }
    public override string InstanceID(OwnedCardInfo pInfo)
    {
        // Builds a zone/user/card key in the same format InitMultiPlayer uses for actor IDs, so
        // the two must stay in step.
        int iZoneid = NGlobal.MBattleField.LevelSceneData.GetZoneIdById(pInfo.UserId);
        return NUtils.FormatStringValue(iZoneid, pInfo.UserId, pInfo.Id);
    }

    public override void BeforePrepareAll()
    {
        // Only the host runs CalculatePropPosition before preparation.
        if (m_bHost) { CalculatePropPosition(); }
    }

    protected override void InitHostInfo()
    {
        base.InitHostInfo();

        {
            int iZoneid = NGlobal.MBattleField.LevelSceneData.GetZoneIdById(NGlobal.MBattleField.LevelSceneData.userid);
            m_sPlayerID = NUtils.FormatStringValue(iZoneid, NGlobal.MBattleField.LevelSceneData.userid);
        }

        {
            // The host is taken to be the first entry of userids.
            int iZoneid = NGlobal.MBattleField.LevelSceneData.GetZoneIdById(NGlobal.MBattleField.LevelSceneData.userids[0]);
            m_sHostID = NUtils.FormatStringValue(iZoneid, NGlobal.MBattleField.LevelSceneData.userids[0]);
        }
    }

    protected override void InitMultiPlayer()
    {
        m_pMultiPlayerDict.Clear();
        // iCount starts at -1 so the first distinct player gets index 0. For example, userids [A,
        // A, B] gives A index 0 with actors at slots 0 and 1, and B index 1 with the actor at slot
        // 2.
        int iCount = -1;
        for (int i = 0; i < NGlobal.MBattleField.LevelSceneData.userids.Count; ++i)
        {
            int iZoneid = NGlobal.MBattleField.LevelSceneData.GetZoneIdById(NGlobal.MBattleField.LevelSceneData.userids[i]);
            string sMultiPlayerID = NUtils.FormatStringValue(iZoneid, NGlobal.MBattleField.LevelSceneData.userids[i]);
            if (!m_pMultiPlayerDict.ContainsKey(sMultiPlayerID))
            {
                iCount += 1;
                m_pMultiPlayerDict.Add(sMultiPlayerID, new NMultiPlayer(sMultiPlayerID, iCount));
            }

            // CurAttackInfoList is read with the same index i as userids, so both lists must line
            // up and be at least as long. The zone comes from userids[i], not from the card's own
            // UserId.
            string sActorID = NUtils.FormatStringValue(iZoneid, NGlobal.MBattleField.BattleFieldState.CurAttackInfoList[i].UserId, NGlobal.MBattleField.BattleFieldState.CurAttackInfoList[i].Id);
            m_pMultiPlayerDict[sMultiPlayerID].AddActor(i, sActorID);
        }
    }

    protected override void RegisterPush()
    {
        base.RegisterPush();
        NGlobal.MNet.RegisterPush("#MPVEEnterResponse", ResponsePushPrepare, NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#EndRoomGameResponse", ResponsePushEndLevel, NManagerNet.ENetType.Game);
    }

    protected override void FinishBake()
    {
        base.FinishBake();
        foreach (KeyValuePair<string, NMultiPlayer> pMultiPlayer in m_pMultiPlayerDict)
        {
            // After baking, each player is bound to the attack actors and its UI index and state
            // are reset.
            pMultiPlayer.Value.SetActor(NGlobal.MPhase.ActorGroup.AttackList);
            pMultiPlayer.Value.RefreshUIPlayerIndex();
            pMultiPlayer.Value.RefreshUIState(EMulitiPlayerState.E_Null);
        }
    }

    protected override void PlayerQuit(int iZoneID, long lPlayerID)
    {
        string sMultiPlayerID = NUtils.FormatStringValue(iZoneID, lPlayerID);
        if (!m_pMultiPlayerDict.ContainsKey(sMultiPlayerID))
        {
            NDebug.LogWarning("{0} m_pMultiPlayerDict has no {1}", m_sPlayerID, sMultiPlayerID);
            return;
        }

        // There are three cases. If the host left, a one-button notice is shown and the level is
        // left as a loss once it is dismissed. If this client left, it leaves at once as a loss.
        // If anyone else left, the host takes over their actors.
        if (m_sHostID.Equals(sMultiPlayerID))
        {
            string sInfo = NManagerLanguage.TextByKeyAndValue("2126_mpve", NGlobal.MBattleField.LevelSceneData.usernames[0]);
            NViewContainerBase.Instance.CreateInfo(sInfo, EMessageType.EMT_ONEBTN,  () =>
            {
                // Clearing this flag makes RequestQuitLevel skip QuitRoomGame and go straight to
                // RequestEndLevel.
                m_bQuitLevelActive = false;
                NGlobal.MBattleField.QuitLevel(EBattleRes.EBR_Lose);
            }, null);
        }
        else if (m_sPlayerID.Equals(sMultiPlayerID))
        {
            m_bQuitLevelActive = false;
            NGlobal.MBattleField.QuitLevel(EBattleRes.EBR_Lose);
        }
        else
        {
            DepositPlayerByHost(sMultiPlayerID);
        }
    }

    protected override bool MyTurn()
    {
        // The dictionary indexer throws KeyNotFoundException if m_sPlayerID was never added.
        return m_pMultiPlayerDict[m_sPlayerID].CurrentTurnIndex(NGlobal.BFTurnState.ActiveAttackIndex);
    }

    protected override void RequestQuitLevel(EBattleRes eBR)
    {
        // Push handlers are removed first so no further pushes are handled while leaving.
        UnRegisterPush();
        if (m_bQuitLevelActive)
        {
            NRequest.QuitRoomGame(m_lPlayerID, NGlobal.MGame.RoomID, () =>
            {
                RequestEndLevel(eBR);
            }, m_eRoomGameType);
        }
        else
        {
            RequestEndLevel(eBR);
        }
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        UnRegisterPush();

		// The sign input joins the current round and the total turn count with no separator. For
		// example, round 3 with 12 turns gives "312".
		string rigTmpStr = string.Format ("{0}{1}", NContainerGame.Instance.CurrentRound, NGlobal.MBattleField.SumTurnCount);
		string sSign = CreateMD5(eBR, rigTmpStr);
		// The win flag, sign and attack list go to the server, and the returned LevelEndData is
		// passed to ExitLevel.
		NRequest.RequestMPVELevelEnd(eBR == EBattleRes.EBR_Win, sSign, (LevelEndData pData) =>
        {
            ExitLevel(pData);
        }, CurAttackInfoList);
    }

    public override void RequestPrepare()
    {
        base.RequestPrepare();
        NRequest.RequestMPVEEnter(m_lPlayerID, NGlobal.MGame.RoomID, (int error, NRpcParams results) =>
        {
            // Non-zero errors are dropped. On success the reply is handled like the
            // #MPVEEnterResponse push, with an empty name.
            if (error == 0) { ResponsePushPrepare(string.Empty, results); }
        });
    }

    protected override void RequestPushStepActor()
    {
        if (m_bHost) { base.RequestPushStepActor(); }
    }

    protected override void ResponsePushPrepare(string sName, NRpcParams pResults)
    {
        MPVEEnterResponse pResponse = MPVEEnterResponse.ParseFrom(pResults[0]);
        List<RoomGameMember> pMemberInfoList = new List<RoomGameMember>(pResponse.RoomGameMemberList);
        // Entered IDs use the dictionary's zone/user format, so DepositPlayerByHost can remove one
        // by string equality.
        m_pEnterMultiPlayerIDs = pMemberInfoList.Select((RoomGameMember p) => NUtils.FormatStringValue(NGlobal.MBattleField.LevelSceneData.GetZoneIdById(p.UserId), p.UserId)).ToArray();
        base.ResponsePushPrepare(sName, pResults);
    }

    protected override void ResponsePushEndLevel(string name, NRpcParams results)
    {
        EndRoomGameResponse pResponse = EndRoomGameResponse.ParseFrom(results[0]);
        bool bWin = pResponse.LevelClear;
        EBattleRes eRes = bWin ? EBattleRes.EBR_Win : EBattleRes.EBR_Lose;
        // The server's LevelClear flag maps directly to win or lose, and m_bCanEndLevel is set
        // before EndLevel is called.
        m_bCanEndLevel = true;
        NGlobal.MBattleField.EndLevel(eRes);
    }

    protected override void PushUseSkill(string sData)
    {
        base.PushUseSkill(sData);
        // int.Parse throws FormatException on non-numeric data.
        int curSkillIndex = int.Parse(sData);

        if (curSkillIndex == -1)
        {
            NDebug.LogError("SyncSkill Error! index == -1");
        }

        NContainerGame.Instance.SyncUseSkill(curSkillIndex, true);
    }

    /// <summary>
    /// Moves a departed non-host player's actors to the host and drops that player from both the
    /// entered list and the dictionary. It then notifies the user and re-prepares and syncs, so
    /// turn control follows the new ownership.
    /// </summary>
    private void DepositPlayerByHost(string sPlayerID)
    {
        NMultiPlayer pQuitPlayer = m_pMultiPlayerDict[sPlayerID];
        NMultiPlayer pHostPlayer = m_pMultiPlayerDict[m_sHostID];

        pQuitPlayer.RefreshUIPlayerIndex(0);
        pHostPlayer.AddActors(pQuitPlayer);

        m_pEnterMultiPlayerIDs = m_pEnterMultiPlayerIDs.Where((string id) => !id.Equals(sPlayerID)).ToArray();
        m_pMultiPlayerDict.Remove(sPlayerID);

        // Keys are formatted as zone then user, so element 1 of the parsed parts is the user ID.
        long lPlayerID = long.Parse(NUtils.ParseStringValue(sPlayerID)[1]);
        string sName = NGlobal.MBattleField.LevelSceneData.GetNameById(lPlayerID);
        string sInfo = NManagerLanguage.TextByKeyAndValue("2127_mpve", sName);
        NViewContainerBase.Instance.CreateInfo(sInfo, EMessageType.EMT_ONEBTN, null, null);

        // This must run after the dictionary changes so that the prepare, the sync and MyTurn all
        // see the host owning the moved actors.
        PushPrepare();
        SyncDataNow();
        // Input control is set or cleared depending on whether the local player now owns the
        // active attack slot.
        if (!MyTurn())
        {
            NGlobal.MBattleField.ControlState |= InputControlState.BFCS_None;
        }
        else
        {
            NGlobal.MBattleField.ControlState &= ~InputControlState.BFCS_None;
        }
    }
}
