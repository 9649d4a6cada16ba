/*
 * Sets up a ring-shaped area action from NRingInfo, sizing the circle collider for circular rings.
 * It then loads actions, effects and audio and hands everything to NActorRing, which drives the
 * ring and calls ActorRingEnd to finish. On death, the circle collider is disabled after the base
 * cleanup runs.
 */
using UnityEngine;
using System.Collections;
public sealed class NRing : NActionObj
{
    public NPhysxCircle m_pPhysxCircle;
    public NActorRing m_pActorRing;
    private NRingInfo m_pRingInfo;//范围伤害

    public override void Init(int iFSkillID, NActor pFrom, NActor pTo, NActor[] pActors, Vector2 vDir, NDataElement pInfo)
    {
        base.Init(iFSkillID, pFrom, pTo, pActors, vDir, pInfo);
        m_pRingInfo = pInfo as NRingInfo;
        switch (m_pRingInfo.RingShapeType)
        {
            case ERingShapeType.ERST_Circle:
                m_pPhysxCircle.Radius = m_pRingInfo.Radius;
                m_pActorRing.m_pPhysx = m_pPhysxCircle;
                break;
            case ERingShapeType.ERST_Rect:
                break;
        }
        //-初始化操作
        InitActionInfo(m_pRingInfo.ActionIDs, m_pRingInfo.NewActionIDs);
        m_pActorRing.enabled = true;
        m_pActorRing.m_pPhysx.enabled = true;

        InitEffect(m_pRingInfo.Effect);
        InitAudio(m_pRingInfo.Audio);

        //-执行表现
        OnBorn();
        OnLive();

        //-执行绘制
        m_pActorRing.InitRing(this, m_iFSkillID, m_pRingInfo, m_pFrom, m_pTo, m_pActors, m_pFSkillInfoDict, m_pEffectDict, m_pAudioDict, m_fFSkillDuration, m_fNewFSkillDuration);
        m_fDuration = m_pRingInfo.Duration;
        m_pActorRing.SetState(EActorState.EAS_FSkill, null);
    }

    public void ActorRingEnd(bool bNewAction)
    {
        ActionEnd(bNewAction);
    }

    protected override IEnumerator BakedObjDie()
    {
        yield return StartCoroutine(base.BakedObjDie());
        m_pPhysxCircle.enabled = false;
    }

}
