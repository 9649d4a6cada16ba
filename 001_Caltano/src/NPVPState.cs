/*
 * PVP battle state built on NBattleFieldState. Entry sets the time limit from the PVP_Time config
 * and, for plain PVP games, records both card stances into the video. Prebake queues the appear
 * effect and audio, and level end culls them, hashes the round and turn count and sends the
 * competition result with attack info, defence info and the recorded video. Auto battle records
 * its direction but returns a zero vector, and resuming from pause re-syncs elapsed time with the
 * server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NPVPState : NBattleFieldState
{
    public NPVPState()
    {
    }

	public override float HealRatio
	{
		get
		{
			// PVP uses its own heal ratio from the parameter info.
			return NGlobal.ParameterInfo.PVPHealRatio;
		}
	}

    public override void Enter()
    {
        base.Enter();
        m_fTimeLimit = NGlobal.SysConfig.GetFloatValue("PVP_Time");

        if (NGlobal.MBattleField.LevelSceneData.gameType == EGameType.EGT_PVP)
        {

            m_pVideo.RecordStance(NGlobal.MBattleField.LevelSceneData.playerCardStanceIndex, NGlobal.MBattleField.LevelSceneData.enemyCardStanceIndex);
        }
    }

    public override void PreBake(ref Dictionary<string, int> pModelDict, ref List<string> pEffectList, ref List<string> pAudioList)
    {
        base.PreBake(ref pModelDict, ref pEffectList, ref pAudioList);

        string sAppearEffect = NGlobal.ParameterInfo.AppearEffect;
        // The same appear effect is queued eight times, and the appear audio once.
        for (int i = 0; i < 8; i++)
        {
            pEffectList.Add(sAppearEffect);
        }

        string sAppearAudio = NGlobal.ParameterInfo.AppearAudio;
        pAudioList.Add(sAppearAudio);
    }

    public override void InitBattleField()
    {
        NGlobal.MBattleField.transform.position = Vector3.zero;
    }

    public override void InitPhase()
    {
        NMapInfo pMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
        if (pMapInfo != null)
        {
            // Each phase id of the selected map is mapped to its phase info, keeping the map's
            // order.
            m_pSysPhaseInfos = pMapInfo.phaseList.Select((int id) =>
            {
                return NGlobal.SysPhaseInfoList[id];
            }).ToArray();
        }
        else
        {
            // When the map lookup yields null, the error is logged and m_pSysPhaseInfos is left
            // unchanged.
            NDebug.LogError("Can not find id {0} in NGlobal.MapInfoList!", NGlobal.MGame.SelectLevelID);
        }
    }

    public override Vector2 AutoBattle(NActor pActor)
    {
        Vector2 vDir = base.AutoBattle(pActor);

        // The chosen direction is recorded to the video, but a zero vector is returned; unlike
        // NPVEState, no auto-attack flag is checked here.
        m_pVideo.RecordDir(vDir, (pActor as NActorHero).CanASkill);

        return Vector2.zero;
    }

    protected override void RequestQuitLevel(EBattleRes eBR)
    {
        RequestEndLevel(eBR);
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        CullEffectAndAudio();

        string sMD5 = CreateMD5(eBR, string.Format("{0}{1}", NContainerGame.Instance.CurrentRound, NGlobal.MBattleField.SumTurnCount));

        // Only EBR_Win is sent as a win; every other result is sent as a loss.
        NRequest.CompetitionEndRequest(eBR.Equals(EBattleRes.EBR_Win), sMD5, 
            NGlobal.MBattleField.BattleFieldState.CurAttackInfoList.ToArray(), NGlobal.MBattleField.BattleFieldState.CurDefenceInfoList.ToArray(),
            m_pVideo.CompetitionVideoData,
            (LevelEndData data) =>
            {
                ExitLevel(data);
            }
        );
    }

    protected override void OnApplicationPause(bool bPause)
    {
        base.OnApplicationPause(bPause);
        // When the server answers, the elapsed time is overwritten with its last second count.
        NRequest.SyncCompetitionSecendRequest((int iLastSec) =>
        {
            m_fElapsedTime = iLastSec;
        });
    }

    protected void CullEffectAndAudio()
    {
        List<string> pEffect = new List<string>();
        pEffect.Add(NGlobal.ParameterInfo.AppearEffect);
        NGlobal.MEffect.CullEffect(pEffect);

        List<string> pAudio = new List<string>();
        pAudio.Add(NGlobal.ParameterInfo.AppearAudio);
        NGlobal.MAudio.CullAudio(pAudio);
    }
}
