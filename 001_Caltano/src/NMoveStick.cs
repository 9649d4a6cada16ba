/*
 * Mover that stops on enemy actors rather than passing them. Allies, props, rings and scene edges
 * are handled as in the intersect mover. It supplies only the ModifyCrossPoint hook used during
 * track simulation.
 */
using UnityEngine;

public sealed class NMoveStick : NMoveDynamic
{
    public NMoveStick()
    {

    }

    protected override Vector2 ModifyCrossPoint(bool bSimple, ref Vector2 vVelocity, ref NCrossPoint pCrossPoint)
    {
        base.ModifyCrossPoint(bSimple, ref vVelocity, ref pCrossPoint);

        Vector2 vNewPos = Vector2.zero;
        switch (pCrossPoint.Owner.m_eType)
        {
            case EActorType.EAT_Hero:
            case EActorType.EAT_Monster:
            case EActorType.EAT_Summon:
                {
                    if (pCrossPoint.Owner.ActorSide == m_pOwner.ActorSide)
                    {
                        // 重合
                        vNewPos = pCrossPoint.ActualPoint;
                        pCrossPoint.Velocity = vVelocity;
                    }
                    else
                    {
                        // 当子弹球可以打到目标
                        float distance = Vector2.Distance(transform.position.ToV2(), pCrossPoint.Owner.transform.position.ToV2());
                        if(distance <= pCrossPoint.Owner.Radius)
                        {
                            vNewPos = pCrossPoint.ActualPoint;
                            pCrossPoint.Velocity = vVelocity;    
                        }
                        else
                        {
                            // 不然就根本扭曲判断点
                            if(pCrossPoint.MainCross)
                                pCrossPoint.Point -= vVelocity.normalized * (m_fRadius + NConstValue.MaxE);

                            vNewPos = pCrossPoint.Point;
                            pCrossPoint.Velocity = Vector2.zero;
                            vVelocity = Vector2.zero;
                        }
                    }
                    break;
                }
            case EActorType.EAT_Prop:
            case EActorType.EAT_Ring:
                if (!bSimple)
                {
                    vNewPos = pCrossPoint.ActualPoint;
                    pCrossPoint.Velocity = vVelocity;
                }
                break;
            case EActorType.EAT_Scene:
                {
                    vNewPos = pCrossPoint.Point;
                    pCrossPoint.Velocity = NLine.ReflectDir(vVelocity, pCrossPoint.NDir);
                    vVelocity = pCrossPoint.Velocity;
                    break;
                }
        }
        return vNewPos;
    }
}
