/*
 * Tower PvE mode whose fights carry HP and CD from earlier floors. Enter loads attacker HP and MP
 * ratios from the first HP/MP entry. InitPhase loads boss HP ratios from a "key,value;" string in
 * the level data, or full HP if there is none, and drops phase-0 monsters that have no stored
 * ratio. Ending stores the defence HP/MP string locally, runs the guide update, reports to the
 * server and, on a loss, empties the tower team's cards.
 */
using UnityEngine;
using System.Collections.Generic;

public class NDemonTowerState : NPVEState
{
    public NDemonTowerState()
	{
	}

    public override float HealRatio
    {
        get { return NGlobal.ParameterInfo.DemonTowerHealRatio; }
    }

    public override void Enter()
    {
        base.Enter();
        // Empty slots are skipped, so they get no dictionary entry; GetCDRatio returns 1.0 for
        // NActorEmpty instead of looking one up.
        foreach (com.norbelio.common.proto.client.OwnedCardInfo pInfo in NGlobal.MBattleField.BattleFieldState.CurAttackInfoList)
        {
            if (pInfo.ActorId == NConstValue.EmptyActorID)
            {
                continue;
            }
            string sCardKey = NUtils.FormatStringValue(pInfo.UserId, pInfo.Id);
            m_pAttackHPRatioDict.Add(sCardKey, pInfo.OwnedCardInfoHpMpList[0].Hp);
            m_pAttackCDRatioDict.Add(sCardKey, pInfo.OwnedCardInfoHpMpList[0].Mp);
            NDebug.LogWarning("DemonTower pInfo.OwnedCardInfoHpMpList[0].Hp = ", pInfo.OwnedCardInfoHpMpList[0].Hp);
        }
    }

    public override void InitPhase()
    {
        base.InitPhase();
        // Defence keys are monster positions in phase 0 written as strings, not monster IDs.
        string sBossHp = NGlobal.MBattleField.LevelSceneData.allBossHp;
        if (string.IsNullOrEmpty(sBossHp))
        {
            // With no saved boss HP, each phase-0 position starts at full HP, for example "2", "1"
            // and "0" at 1.0 for three monsters.
            int[] pMonsterIDs = m_pSysPhaseInfos[0].MonsterIDs;
            for (int i = pMonsterIDs.Length - 1; i >= 0; --i)
            {
                m_pDefenceHPRatioDict.Add(i.ToString(), 1.0f);
            }
        }
        else
        {
            string[] pBossInfos = sBossHp.Split(';');
            foreach (string sInfo in pBossInfos)
            {
                if (string.IsNullOrEmpty(sInfo))
                {
                    continue;
                }
                string[] pKeyValues = sInfo.Split(',');
                // Each segment must hold at least a key and a value, or the index throws; parsing
                // uses the invariant culture, so "0.5" reads the same in every locale.
                m_pDefenceHPRatioDict.Add(pKeyValues[0], float.Parse(pKeyValues[1], System.Globalization.CultureInfo.InvariantCulture));
            }
            // Example: three monsters and "0,0.5;2,1;" give {"0":0.5,"2":1} after the trailing
            // empty segment is skipped; position 1 has no entry, so Remove(1) is called. A string
            // that yields no entries, such as ";", removes nothing.
            if (m_pDefenceHPRatioDict.Count != 0)
            {
                int[] pMonsterIDs = m_pSysPhaseInfos[0].MonsterIDs;
                // The loop runs from the last position down to 0.
                for (int i = pMonsterIDs.Length - 1; i >= 0; --i)
                {
                    if (!m_pDefenceHPRatioDict.ContainsKey(i.ToString()))
                    {
                        m_pSysPhaseInfos[0].Remove(i);
                    }
                }
            }           
        }
    }

    public override float GetHPRatio(NActor pActor)
    {
        if (pActor.ActorSide == EActorSide.EAS_Attack)
        {
            // The lookups use InstanceID, so it has to equal the keys stored in Enter and
            // InitPhase for each side.
            return m_pAttackHPRatioDict[pActor.InstanceID];
        }
        return m_pDefenceHPRatioDict[pActor.InstanceID];
    }

    public override float GetCDRatio(NActor pActor)
    {
        if (pActor.ActorSide == EActorSide.EAS_Attack)
        {
            if (pActor is NActorEmpty)
            {
                return 1.0f;
            }
            return m_pAttackCDRatioDict[pActor.InstanceID];
        }
        return m_pDefenceCDRatioDict[pActor.InstanceID];
    }

    /// <summary>
    /// Quitting skips the server request and the saved boss state.
    /// </summary>
    protected override void RequestQuitLevel(EBattleRes eBR)
    {
        ExitLevel(null);
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        string sAttackHpMp = string.Empty;
        string sDefenceHpMp = string.Empty;
        NContainerGame.Instance.CheckHpMp(eBR, out sAttackHpMp, out sDefenceHpMp);
        string sMD5 = CreateMD5(eBR, string.Format("{0}{1}{2}{3}", sAttackHpMp, sDefenceHpMp, NContainerGame.Instance.CurrentRound, NGlobal.MBattleField.SumTurnCount));
        // The defence HP/MP string is saved locally before the guide update and the request, so it
        // is set even while the reply is pending.
        NGlobal.MGame.PataPackage.bossHpMp = sDefenceHpMp;
        NGlobal.MIntro.GameEndUpdateUserGuide(() =>
        {
            NRequest.RequestDemonTowerEnd(eBR, sMD5, sAttackHpMp, sDefenceHpMp, data =>
            {
                // A loss empties the DemonTower team's card list but keeps its team id; both
                // outcomes then exit with the server data.
                if (eBR == EBattleRes.EBR_Lose)
                {
                    com.norbelio.common.proto.client.PlayerTeamResponse pTeamInfo = NGlobal.MGame.GetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.PTI_DemonTower);
                    NGlobal.MGame.SetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.PTI_DemonTower, string.Empty, pTeamInfo.TeamId, null);
                    ExitLevel(data);
                }
                else
                {
                    ExitLevel(data);
                }
            });
        });
    }
}
