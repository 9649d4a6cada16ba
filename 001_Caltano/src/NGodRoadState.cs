/*
 * PvP-based mode in which both sides carry HP and CD ratios between fights. Enter loads them
 * through the virtual InitHPCD, keyed by card, from the second HP/MP entry, skipping empty attack
 * slots. The ratio lookups, auto-battle gating and the end request all read this shared state.
 * Cloister extends this class and replaces InitHPCD.
 */
using UnityEngine;

public class NGodRoadState : NPVPState
{
    public NGodRoadState()
	{
	}

    public override float HealRatio
    {
        get { return NGlobal.ParameterInfo.GodRoadHealRatio; }
    }

    public override float GetHPRatio(NActor pActor)
    {
        if (pActor.ActorSide == EActorSide.EAS_Attack)
        {
            // Throws unless InstanceID matches a key made by NUtils.FormatStringValue(UserId, Id)
            // in InitHPCD.
            return m_pAttackHPRatioDict[pActor.InstanceID];
        }

        return m_pDefenceHPRatioDict[pActor.InstanceID];
    }

    public override float GetCDRatio(NActor pActor)
    {
        if (pActor.ActorSide == EActorSide.EAS_Attack)
        {
            // Empty slots were skipped in InitHPCD, so they get a fixed 1.0 instead of a lookup.
            if (pActor is NActorEmpty)
            {
                return 1.0f;
            }
            return m_pAttackCDRatioDict[pActor.InstanceID];
        }

        return m_pDefenceCDRatioDict[pActor.InstanceID];
    }

    public override void Enter()
    {
        base.Enter();
        // Runs after base.Enter so the attack and defence info lists are read after the base state
        // has set up.
        InitHPCD();
    }

    /// <summary>
    /// When auto attack is off, attack actors clear bit 1 of ControlState instead of choosing an
    /// action; defenders always use the base logic. The base result is discarded and Vector2.zero
    /// is returned in every case.
    /// </summary>
    public override Vector2 AutoBattle(NActor pActor)
    {
        if (pActor.ActorSide == EActorSide.EAS_Attack)
        {
            if (!NGlobal.MGame.AutoAttack)
            {
                NGlobal.MBattleField.ControlState &= ~1;
            }
            else
            {
                base.AutoBattle(pActor);
            }
        }
        else
        {
            base.AutoBattle(pActor);
        }
        return Vector2.zero;
    }

    protected virtual void InitHPCD()
    {
        foreach (com.norbelio.common.proto.client.OwnedCardInfo pInfo in NGlobal.MBattleField.BattleFieldState.CurAttackInfoList)
        {
            if (pInfo.ActorId == NConstValue.EmptyActorID)
            {
                continue;
            }
            string sCardKey = NUtils.FormatStringValue(pInfo.UserId, pInfo.Id);
            // Dictionary.Add throws on a repeated UserId/Id key, so InitHPCD must run only once
            // per state.
            m_pAttackHPRatioDict.Add(sCardKey, pInfo.OwnedCardInfoHpMpList[1].Hp);
            m_pAttackCDRatioDict.Add(sCardKey, pInfo.OwnedCardInfoHpMpList[1].Mp);
        }

        foreach (com.norbelio.common.proto.client.OwnedCardInfo pInfo in NGlobal.MBattleField.BattleFieldState.CurDefenceInfoList)
        {
            string sCardKey = NUtils.FormatStringValue(pInfo.UserId, pInfo.Id);
            m_pDefenceHPRatioDict.Add(sCardKey, pInfo.OwnedCardInfoHpMpList[1].Hp);
            m_pDefenceCDRatioDict.Add(sCardKey, pInfo.OwnedCardInfoHpMpList[1].Mp);
        }
    }

    /// <summary>
    /// Quitting sends nothing to the server.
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
        NRequest.RequestGodRoadEnd(eBR, sMD5, sAttackHpMp, sDefenceHpMp, () =>
        {
            // If the attack side's HP has reached zero, the GodRoad team's card list is emptied
            // while its team id is kept; both branches exit with no level-end data.
            if (NGlobal.MPhase.CurAttackHP <= 0.0f)
            {
                com.norbelio.common.proto.client.PlayerTeamResponse pTeamInfo = NGlobal.MGame.GetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.PTI_GodRoad);
                NGlobal.MGame.SetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.PTI_GodRoad, string.Empty, pTeamInfo.TeamId, null);
                ExitLevel(null);
            }
            else
            {
                ExitLevel(null);
            }
        });
    }
}
