/*
 * Extends the PvE state to record run-attack directions, with the hero's CanASkill flag, into
 * m_pVideo, and saves that recording to file instead of ending the level.
 */
using com.norbelio.common.proto.client;
using UnityEngine;

public class NMakeDreamState : NPVEState
{
    public NMakeDreamState() { }

    public override void Attack(Vector2 vDir, bool bRun)
    {
        base.Attack(vDir, bRun);
        if (bRun)
        {
			m_pVideo.RecordDir(vDir, (NGlobal.MPhase.ActiveActor as NActorHero).CanASkill);
        }
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        m_pVideo.SaveRecord2File();
    }
}
