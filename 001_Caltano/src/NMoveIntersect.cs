/*
 * Mover that passes through actors and reflects off scene edges. It supplies only the
 * ModifyCrossPoint hook used by the base class's track simulation.
 */
using UnityEngine;

public sealed class NMoveIntersect : NMoveDynamic
{
    public NMoveIntersect()
    {

    }

    /// <summary>
    /// Allies are passed at ActualPoint with unchanged speed. Enemies cut speed by
    /// RatioSpeedFallOff, so 0.2 leaves 80%. Props and rings are passed only when bSimple is false;
    /// otherwise Vector2.zero is returned. Scene hits reflect velocity about NDir and continue from
    /// Point.
    /// </summary>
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
                        vVelocity = vVelocity * (1 - m_fRatioSpeedFallOff);
                        vNewPos = pCrossPoint.ActualPoint;
                        pCrossPoint.Velocity = vVelocity;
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
