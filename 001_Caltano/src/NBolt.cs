/*
 * Runs a projectile skill. Init builds the skill, effect and audio maps, plays the born and live
 * effects, hands the skill data to the NActorBolt and starts it moving along the normalized
 * direction. The actor reports back through ActorBoltEnd, which ends the action with follow-up
 * actions. It also calls CollisionScene, which plays a collision effect that is stopped after
 * teardown.
 */
using UnityEngine;
using System.Collections;

public sealed class NBolt : NActionObj
{
    #region init value

    public NPhysx m_pPhysx;
    public NActorBolt m_pActorBolt;
    NBoltInfo m_pBoltInfo;

    #endregion

    public override void Init( int iFSkillID, NActor pFrom, NActor pTo, NActor[] pActors, Vector2 vDir, NDataElement pInfo )
    {
        base.Init( iFSkillID, pFrom, pTo, pActors, vDir, pInfo );
        m_pBoltInfo = pInfo as NBoltInfo;

        InitActionInfo( m_pBoltInfo.ActionIDs, m_pBoltInfo.NewActionIDs );
        InitEffect( m_pBoltInfo.Effect );
        InitAudio( m_pBoltInfo.Audio );
		
        OnBorn();
        OnLive();

        // InitBolt has to come before the Run state, because StateRun drives the move component
        // that InitBolt sets up.
        m_pActorBolt.InitBolt( this, m_iFSkillID, m_pBoltInfo, m_pFrom, m_pTo, m_pActors, m_pFSkillInfoDict );
        NIntent nParams = new NIntent();
        nParams.Push( "RunDir", m_vDir.normalized );
        m_pActorBolt.SetState( EActorState.EAS_Run, nParams );
    }

    public void ActorBoltEnd()
    {
        // Passing true makes ActionDie fire the NewActionIDs actions at the bolt's final position.
        ActionEnd( true );
    }

    NEffectAssemble m_pCollisionDie;

    public void CollisionScene( Vector3 vCollisionPos )
    {
        // The handle is kept so BakedObjDie can stop this effect.
        m_pCollisionDie = PlayEffect( NConstValue.OnCollisionDie, vCollisionPos, Quaternion.identity );
    }

    protected override IEnumerator BakedObjDie()
    {
        // The base stops die effects and deactivates the object. The collision effect is stopped
        // after that, in the same step, as the deactivation ends this routine's coroutine.
        IEnumerator pBaseDie = base.BakedObjDie();
        while (pBaseDie.MoveNext())
        {
            yield return pBaseDie.Current;
        }

        if (m_pCollisionDie != null)
        {
            NGlobal.MEffect.StopEffect( m_pCollisionDie );
            m_pCollisionDie = null;
        }
    }

}
