/*
 * Runs the two-sided multiplayer PvP room mode. The local client is the attacker when it is host
 * and the defender otherwise, and that side sets the scene orientation, the turn ownership and how
 * the server result is read. InitMultiPlayer builds one NMultiPlayer per zone/user key from both
 * the attack and defence card lists and tags each with its side. FinishBake then lays the players
 * out per side. A time limit comes from system config, and pausing the app re-syncs elapsed
 * seconds from the server. Any player leaving ends the match at once, as a loss for the leaver and
 * a win for the other client.
 */
using com.norbelio.common.proto.client;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class NMPVPState : NRoomModeState
{
    public NMPVPState() { }

    /// <summary>
    /// For this mode the heal ratio comes from the shared parameter table.
    /// </summary>
    public override float HealRatio { get { return NGlobal.ParameterInfo.MPVPHealRatio; } }

    public override void Enter()
    {
        base.Enter();
        m_iWaitTime = 15;
        m_eRoomGameType = RoomGameType.RGT_MPVP;
        m_pMultiPlayerPackage = NGlobal.MGame.MPVPPackage;

        // The match time limit is read from the system config key MPVP_Time.
        m_fTimeLimit = NGlobal.SysConfig.GetFloatValue("MPVP_Time");
    }

    public override string InstanceID(OwnedCardInfo pInfo)
    {
        return NUtils.FormatStringValue(NGlobal.MBattleField.LevelSceneData.GetZoneIdById(pInfo.UserId), pInfo.UserId, pInfo.Id);
    }

    public override bool StateEndLevel()
    {
        base.StateEndLevel();
        // The host can always end the level. A guest can only do so after ResponsePushEndLevel has
        // set m_bCanEndLevel.
        if (m_bHost || m_bCanEndLevel)
        {
            return true;
        }
        return false;
    }

    protected override void InitHostInfo()
    {
        base.InitHostInfo();

        int iAttackerZoneId = NGlobal.MBattleField.LevelSceneData.GetZoneIdById(NGlobal.MBattleField.LevelSceneData.userid);
        // The local user is userid and the host is userids[0]. The host plays the attacking side
        // and every other client defends.
        int iDefenderZoneId = NGlobal.MBattleField.LevelSceneData.GetZoneIdById(NGlobal.MBattleField.LevelSceneData.userids[0]);
        m_sPlayerID = NUtils.FormatStringValue(iAttackerZoneId, NGlobal.MBattleField.LevelSceneData.userid);
        m_sHostID = NUtils.FormatStringValue(iDefenderZoneId, NGlobal.MBattleField.LevelSceneData.userids[0]);
        m_eThisActorSide = m_bHost ? EActorSide.EAS_Attack : EActorSide.EAS_Defence;

        // Hooks AfterAssemble so the scene transform follows the local side once it is assembled.
        NGlobal.MBattleField.m_pSMRT.AfterAssemble = AfterAssemble;
    }

    protected override void InitMultiPlayer()
    {
        m_pMultiPlayerDict.Clear();

        List<OwnedCardInfo> pAttackInfoList = NGlobal.MBattleField.BattleFieldState.CurAttackInfoList;
        for (int i = 0; i < pAttackInfoList.Count; i++)
        {
            int iZoneID = NGlobal.MBattleField.LevelSceneData.GetZoneIdById(pAttackInfoList[i].UserId);
            string sMultiPlayerID = NUtils.FormatStringValue(iZoneID, pAttackInfoList[i].UserId);
            if (!m_pMultiPlayerDict.ContainsKey(sMultiPlayerID))
            {
                // Players are created with index -1. Actor slots are positions within each side's
                // own list, so attack slots and defence slots both start at 0.
                m_pMultiPlayerDict.Add(sMultiPlayerID, new NMultiPlayer(sMultiPlayerID, -1));
            }

            string sActorID = NUtils.FormatStringValue(iZoneID, pAttackInfoList[i].UserId, pAttackInfoList[i].Id);
            m_pMultiPlayerDict[sMultiPlayerID].ActorSide = EActorSide.EAS_Attack;
            m_pMultiPlayerDict[sMultiPlayerID].AddActor(i, sActorID);
        }

        List<OwnedCardInfo> pDefenceInfoList = NGlobal.MBattleField.BattleFieldState.CurDefenceInfoList;
        for (int i = 0; i < pDefenceInfoList.Count; i++)
        {
            int iZoneID = NGlobal.MBattleField.LevelSceneData.GetZoneIdById(pDefenceInfoList[i].UserId);
            string sMultiPlayerID = NUtils.FormatStringValue(iZoneID, pDefenceInfoList[i].UserId);
            if (!m_pMultiPlayerDict.ContainsKey(sMultiPlayerID))
            {
                m_pMultiPlayerDict.Add(sMultiPlayerID, new NMultiPlayer(sMultiPlayerID, -1));
            }

            string sActorID = NUtils.FormatStringValue(iZoneID, pDefenceInfoList[i].UserId, pDefenceInfoList[i].Id);
            // A user found in both lists ends up on the Defence side, because this loop runs
            // second and overwrites ActorSide.
            m_pMultiPlayerDict[sMultiPlayerID].ActorSide = EActorSide.EAS_Defence;
            m_pMultiPlayerDict[sMultiPlayerID].AddActor(i, sActorID);
        }
    }

    protected override void RegisterPush()
    {
        base.RegisterPush();
        NGlobal.MNet.RegisterPush("#MPVPEnterResponse", ResponsePushPrepare, NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#MPVPLevelEndResponse", ResponsePushEndLevel, NManagerNet.ENetType.Game);
    }

    protected override void FinishBake()
    {
        base.FinishBake();

        int iAttackCount = 0;
        int iDefenceCount = 0;
        // Positions build up per side: SetPos gets the running count for its side and its return
        // value is added to it. For example, if the first attacker's SetPos returns 2, the next
        // attacker starts at 2.
        foreach (KeyValuePair<string, NMultiPlayer> pMultiPlayer in m_pMultiPlayerDict)
        {
            pMultiPlayer.Value.SetActor(NGlobal.MPhase.ActorGroup.ActorList);
            pMultiPlayer.Value.RefreshUIState(EMulitiPlayerState.E_Null);
            if (pMultiPlayer.Value.ActorSide == EActorSide.EAS_Attack)
            {
                iAttackCount += pMultiPlayer.Value.SetPos(iAttackCount);
            }
            else if (pMultiPlayer.Value.ActorSide == EActorSide.EAS_Defence)
            {
                iDefenceCount += pMultiPlayer.Value.SetPos(iDefenceCount);
            }

            // A defending client flips every player, to match the 180° turn applied in
            // AfterAssemble.
            if (m_eThisActorSide == EActorSide.EAS_Defence)
            {
                pMultiPlayer.Value.SetFlipSide();
            }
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

        bool bMyself = m_sPlayerID.Equals(sMultiPlayerID);
        string sName = NGlobal.MBattleField.LevelSceneData.GetNameById(lPlayerID);
        // The message key depends on whether this client is the one who left.
        string sInfo = NManagerLanguage.TextByKeyAndValue(bMyself ? "2127_mpvp" : "2126_mpvp", sName);
        // The dialog callback is empty, so the quit goes ahead without waiting for the user.
        NViewContainerBase.Instance.CreateInfo(sInfo, EMessageType.EMT_ONEBTN, () =>
        {
        }, null);

        // Clearing m_bQuitLevelActive makes RequestQuitLevel skip QuitRoomGame and call ExitLevel
        // directly.
        m_bQuitLevelActive = false;
        NGlobal.MBattleField.QuitLevel(bMyself ? EBattleRes.EBR_Lose : EBattleRes.EBR_Win);
    }

    protected override bool MyTurn()
    {
        // A client acts only on turns of its own side, and then only if it owns the active index
        // in that side's list.
        EActorSide eCurSide = NGlobal.MPhase.ActiveActor.ActorSide;
        if (eCurSide != m_eThisActorSide)
        {
            return false;
        }

        if (eCurSide == EActorSide.EAS_Attack)
        {
            return m_pMultiPlayerDict[m_sPlayerID].CurrentTurnIndex(NGlobal.BFTurnState.ActiveAttackIndex);
        }
        else if (eCurSide == EActorSide.EAS_Defence)
        {
            return m_pMultiPlayerDict[m_sPlayerID].CurrentTurnIndex(NGlobal.BFTurnState.ActiveDefenceIndex);
        }
        return false;
    }

    protected override void TimeUp()
    {
        NContainerGame.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("361_mpvp"));
        // When time runs out, a tip is shown and the level is ended mid-way.
        NGlobal.MBattleField.EndLevelMidWay();
    }

    protected override void RequestQuitLevel(EBattleRes eBR)
    {
        UnRegisterPush();
        // In both branches ExitLevel gets null, since this mode has no level-end data to show on
        // quitting.
        if (m_bQuitLevelActive)
        {
            NRequest.QuitRoomGame(m_lPlayerID, NGlobal.MGame.RoomID, () =>
            {
                ExitLevel(null);

            }, m_eRoomGameType);
        }
        else
        {
            ExitLevel(null);
        }
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        UnRegisterPush();

        // Only the host sends MPVPLevelEnd, with an empty sign and a PVPVideoData made with
        // BuildPartial. A guest exits at once.
        if (m_bHost)
        {
            string sSign = string.Empty;
            PVPVideoData.Builder pVideoDataBuilder = PVPVideoData.CreateBuilder();
            PVPVideoData pVideoData = pVideoDataBuilder.BuildPartial();
            NRequest.MPVPLevelEnd(eBR == EBattleRes.EBR_Win, sSign, pVideoData, (LevelEndData data) =>
            {
                ExitLevel(null);
            });
        }
        else
        {
            ExitLevel(null);
        }
    }

    protected override void OnApplicationPause(bool bPause)
    {
        base.OnApplicationPause(bPause);
        // After a pause change, the server's remaining-second count overwrites m_fElapsedTime so
        // the local timer follows the server.
        NRequest.SyncMPVPSecondRequest((int iLastSec) =>
        {
            m_fElapsedTime = iLastSec;
        });
    }

    public override void RequestPrepare()
    {
        base.RequestPrepare();
        NRequest.RequestMPVPEnter(m_lPlayerID, NGlobal.MGame.RoomID, (int error, NRpcParams results) =>
        {
            // Non-zero errors are dropped. On success the reply is handled like the
            // #MPVPEnterResponse push.
            if (error == 0) { ResponsePushPrepare(string.Empty, results); }
        });
    }

    protected override void RequestPushStepActor()
    {
        if (m_bHost)
        {
            base.RequestPushStepActor();
        }
    }

    protected override void ResponsePushPrepare(string sName, NRpcParams pResults)
    {
        MPVPEnterResponse pResponse = MPVPEnterResponse.ParseFrom(pResults[0]);
        List<SimplePlayerInfo> pInfoList = new List<SimplePlayerInfo>(pResponse.SimplePlayerInfosList);
        // Unlike MPVE, the zone ID is read directly from the response instead of being looked up.
        m_pEnterMultiPlayerIDs = pInfoList.Select((SimplePlayerInfo p) => NUtils.FormatStringValue(p.ZoneId, p.UserId)).ToArray();
        base.ResponsePushPrepare(sName, pResults);
    }

    protected override void ResponsePushEndLevel(string sName, NRpcParams pResults)
    {
        MPVPLevelEndResponse pResponse = MPVPLevelEndResponse.ParseFrom(pResults[0]);
        bool bWin = pResponse.LevelClear;
        // LevelClear is passed through ThisBattleRes, so a defending client gets the opposite
        // result.
        EBattleRes eRes = ThisBattleRes(bWin ? EBattleRes.EBR_Win : EBattleRes.EBR_Lose);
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

        NContainerGame.Instance.SyncUseSkill(curSkillIndex, false);
    }

    private void AfterAssemble(NSceneManagerRealTime pSMRT)
    {
        // The defender's scene is turned 180° about Y and moved to z = 25. The attacker keeps the
        // identity transform.
        if (m_eThisActorSide == EActorSide.EAS_Defence)
        {
            pSMRT.transform.eulerAngles = new Vector3(0f, 180f, 0f);
            pSMRT.transform.position = new Vector3(0f, 0f, 25f);
        }
        else
        {
            pSMRT.transform.eulerAngles = Vector3.zero;
            pSMRT.transform.position = Vector3.zero;
        }
    }

    /// <summary>
    /// The attacker gets the result unchanged and the defender gets it inverted. For example, a
    /// defender passed Win gets Lose, and one passed Lose gets Win.
    /// </summary>
    private EBattleRes ThisBattleRes(EBattleRes eBR)
    {
        if (m_eThisActorSide == EActorSide.EAS_Attack)
        {
            return eBR;
        }
        else if (eBR == EBattleRes.EBR_Win)
        {
            return EBattleRes.EBR_Lose;
        }
        else
        {
            return EBattleRes.EBR_Win;
        }
    }

    public override void PreBake(ref Dictionary<string, int> pModelDict, ref List<string> pEffectList, ref List<string> pAudioList)
    {
        base.PreBake(ref pModelDict, ref pEffectList, ref pAudioList);

        string sEffectName = NGlobal.ParameterInfo.AppearEffect;
        // The same effect name is added eight times and duplicates are kept, while the appear
        // audio is added once.
        for (int i = 0; i < 8; ++i)
        {
            pEffectList.Add(sEffectName);
        }

        string sAudioName = NGlobal.ParameterInfo.AppearAudio;
        pAudioList.Add(sAudioName);
    }

    public override void InitBattleField()
    {
        // Only the position is reset here. Orientation is set per side in AfterAssemble.
        NGlobal.MBattleField.transform.position = Vector3.zero;
    }

    public override void InitPhase()
    {
        NMapInfo pMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
        if (pMapInfo != null)
        {
            // Each phase ID in the map's list is resolved through SysPhaseInfoList. A missing map
            // is only logged and leaves m_pSysPhaseInfos as it was.
            m_pSysPhaseInfos = pMapInfo.phaseList.Select((int id) => NGlobal.SysPhaseInfoList[id]).ToArray();
        }
        else
        {
            NDebug.LogError("Can not find id {0} in NGlobal.MapInfoList!", NGlobal.MGame.SelectLevelID);
        }
    }
}
