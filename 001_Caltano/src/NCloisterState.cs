/*
 * Cloister variant of the GodRoad flow. Because GodRoad's Enter calls the virtual InitHPCD, this
 * override loads only defender HP ratios, from the third HP/MP entry, with CD ratios at 0.
 * Attackers always count as full HP and zero CD. On level end the server result updates the cached
 * cloister package before exiting.
 */
using UnityEngine;
using Google.ProtocolBuffers.Collections;

public class NCloisterState : NGodRoadState
{
    public NCloisterState()
	{
	}

    public override float HealRatio
    {
        get { return NGlobal.ParameterInfo.CloisterHealRatio; }
    }

    /// <summary>
    /// Attackers start every cloister fight at full HP; only defenders carry over damage. The
    /// lookup throws unless InstanceID equals a key added in InitHPCD.
    /// </summary>
    public override float GetHPRatio(NActor pActor)
    {
        if (pActor.ActorSide == EActorSide.EAS_Attack)
        {
            return 1.0f;
        }

        return m_pDefenceHPRatioDict[pActor.InstanceID];
    }

    public override float GetCDRatio(NActor pActor)
    {
        if (pActor.ActorSide == EActorSide.EAS_Attack)
        {
            return 0.0f;
        }

        return m_pDefenceCDRatioDict[pActor.InstanceID];
    }

    protected override void InitHPCD()
    {
        // Dictionary.Add throws on a duplicate key, so the defence list must not repeat a
        // UserId/Id pair and this must run once per state.
        foreach (com.norbelio.common.proto.client.OwnedCardInfo pInfo in NGlobal.MBattleField.BattleFieldState.CurDefenceInfoList)
        {
            string sCardKey = NUtils.FormatStringValue(pInfo.UserId, pInfo.Id);
            // Cloister uses HP/MP entry 2, while GodRoad uses 1 and DemonTower uses 0.
            m_pDefenceHPRatioDict.Add(sCardKey, pInfo.OwnedCardInfoHpMpList[2].Hp);
            m_pDefenceCDRatioDict.Add(sCardKey, 0.0f);
        }
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        string sAttackHpMp = string.Empty;
        string sDefenceHpMp = string.Empty;
        // The two HP/MP strings go into the hash together with round and turn count; the defence
        // string is also sent on its own.
        NContainerGame.Instance.CheckHpMp(eBR, out sAttackHpMp, out sDefenceHpMp);
        string sMD5 = CreateMD5(eBR, string.Format("{0}{1}{2}{3}", sAttackHpMp, sDefenceHpMp, NContainerGame.Instance.CurrentRound, NGlobal.MBattleField.SumTurnCount));
        NRequest.RequestCloisterClear(eBR, sMD5, sDefenceHpMp, data =>
        {
            com.norbelio.common.proto.client.PlayerTeamResponse pTeamInfo = NGlobal.MGame.GetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.PTI_Cloister);
            NGlobal.MGame.SetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.PTI_Cloister, pTeamInfo.PlayerCardIds, pTeamInfo.TeamId, null);

            com.norbelio.common.proto.client.SyncCloisterResponse pProtocolCloister = NGlobal.MGame.CloisterPackage.GetData() as com.norbelio.common.proto.client.SyncCloisterResponse;
            com.norbelio.common.proto.client.SyncCloisterResponse.Builder pBuilder = pProtocolCloister.ToBuilder();
            // The selected rank is recorded as passed only on a win, and only once.
            if (eBR == EBattleRes.EBR_Win && !pBuilder.CloisterLevelPassedList.Contains(NGlobal.MGame.SelectCloisterRank))
            {
                pBuilder.CloisterLevelPassedList.Add(NGlobal.MGame.SelectCloisterRank);
            }
            // Every attacking card is frozen whatever the result; the Contains check keeps the
            // list free of duplicates.
            for (int i = 0; i < NGlobal.MBattleField.BattleFieldState.CurAttackInfoList.Count; ++i)
            {
                int iID = NGlobal.MBattleField.BattleFieldState.CurAttackInfoList[i].Id;
                if (!pBuilder.FreezePlayerCardIdsList.Contains(iID))
                {
                    pBuilder.FreezePlayerCardIdsList.Add(iID);
                }
            }
            // The protobuf message is immutable, so the edited builder is rebuilt and stored back
            // before leaving the level.
            NGlobal.MGame.CloisterPackage.SetData(pBuilder.Build());
            ExitLevel(data);
        });
    }
}
