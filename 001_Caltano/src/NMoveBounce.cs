// The game's bouncing movement: actors and walls reflect it, enemies cost a fraction of speed.
using UnityEngine;

/// <summary>
/// Turns each crossing found by NMoveDynamic into a new position and velocity: actors and scene
/// walls reflect the velocity about the cross point's NDir, an actor of another side first slows
/// it, and props and rings let it pass unchanged.
/// </summary>
public sealed class NMoveBounce : NMoveDynamic
{
    public NMoveBounce()
    {

    }

    protected override Vector2 ModifyCrossPoint(bool bSimple, ref Vector2 vVelocity, ref NCrossPoint pCrossPoint)
    {
        // The base step runs first, on the same ref velocity and cross point.
        base.ModifyCrossPoint(bSimple, ref vVelocity, ref pCrossPoint);

        // Unlisted owner types, and props or rings in simple mode, return this zero vector.
        Vector2 vNewPos = Vector2.zero;
        switch (pCrossPoint.Owner.m_eType)
        {
            case EActorType.EAT_Hero:
            case EActorType.EAT_Monster:
            case EActorType.EAT_Summon:
                {
                    if (pCrossPoint.Owner.ActorSide != m_pOwner.ActorSide)
                    {
                        // With m_fRatioSpeedFallOff 0.25, a velocity (8, 0) becomes (6, 0) before
                        // reflecting; same-side actors keep full speed.
                        vVelocity = vVelocity * (1 - m_fRatioSpeedFallOff);
                    }
                    vNewPos = pCrossPoint.Point;
                    pCrossPoint.Velocity = NLine.ReflectDir(vVelocity, pCrossPoint.NDir);
                    vVelocity = pCrossPoint.Velocity;
                    break;
                }
            case EActorType.EAT_Prop:
            case EActorType.EAT_Ring:
                // In simple mode the cross point's velocity is left as it was.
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
