/*
 * Guild boss PvE mode. InitPhase shows the damage ranking from the level data and gives every
 * phase-0 position full HP, then overrides position "0" with the saved boss ratio if one is given.
 * Attackers are always at full HP. A loss or quit stores the boss's remaining HP percent locally;
 * a win reports the clear to the server before exiting.
 */
using UnityEngine;
using System.Collections.Generic;

public class NGuildPVEState : NPVEState
{
	public NGuildPVEState()
	{
	}

    public override void InitPhase()
    {
        base.InitPhase();
        string bossHp = NGlobal.MBattleField.LevelSceneData.allBossHp;
        List<com.norbelio.common.proto.client.GuildPvePlayerDamage> playerDamageList =
            NGlobal.MBattleField.LevelSceneData.dict["playerDamageList"] as List<com.norbelio.common.proto.client.GuildPvePlayerDamage>;
        NContainerGame.Instance.ShowRank(playerDamageList);
        if (string.IsNullOrEmpty(bossHp))
        {
            int[] pMonsterIDs = m_pSysPhaseInfos[0].MonsterIDs;
            for (int i = pMonsterIDs.Length - 1; i >= 0; --i)
            {
                m_pDefenceHPRatioDict.Add(i.ToString(), 1.0f);
            }
        }
        else
        {
            int[] pMonsterIDs = m_pSysPhaseInfos[0].MonsterIDs;
            for (int i = pMonsterIDs.Length - 1; i >= 0; --i)
            {
                m_pDefenceHPRatioDict.Add(i.ToString(), 1.0f);
            }
            // Only position "0" takes the saved value; any other phase-0 monster stays at 1.0.
            // float.Parse uses the current culture here.
            m_pDefenceHPRatioDict["0"] = float.Parse(bossHp);
        }
    }

    public override float GetHPRatio(NActor pActor)
    {
        if (pActor.ActorSide == EActorSide.EAS_Attack)
        {
            return 1.0f;
        }
        return m_pDefenceHPRatioDict[pActor.InstanceID];
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        if (eBR == EBattleRes.EBR_Lose)
        {
            // The percent is rounded up, for example HP 250 of 1000 gives 25, and HP 1 of 1000
            // gives 0.1, which rounds to 1, so a boss still alive never reports 0. OrigHP must be
            // non-zero.
            int iHpRatio = (int)System.Math.Ceiling((double)NGlobal.MPhase.ActiveBoss.HP / (double)NGlobal.MPhase.ActiveBoss.OrigHP * 100.0);
            NGlobal.MGame.GuildPackage.GuildLevelPackage.SetBossBloodPercent(iHpRatio);
            ExitLevel(null);
        }
        else
        {
            // Only a win contacts the server; the exit waits for its callback.
            NRequest.RequestGuildPveLevelClear(() =>
            {
                ExitLevel(null);
            });
        }
    }

    protected override void RequestQuitLevel(EBattleRes eBR)
    { 
        // Quitting saves the boss HP percent the same way as a loss and sends no request.
        int iHpRatio = (int)System.Math.Ceiling((double)NGlobal.MPhase.ActiveBoss.HP / (double)NGlobal.MPhase.ActiveBoss.OrigHP * 100.0);
        NGlobal.MGame.GuildPackage.GuildLevelPackage.SetBossBloodPercent(iHpRatio);
        ExitLevel(null);
    }
}
