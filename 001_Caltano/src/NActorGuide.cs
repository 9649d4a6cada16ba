// The game's tutorial hook on a hero's attack: before the shot and at each ally, enemy or weak-point
// hit of its path it lets a pending in-game guide run, holding the move until the guide is done.
using UnityEngine;

public class NActorGuide
{
    private NCrossPoint[] m_pCrossPoints;
    private bool m_bCanASkill;
    // The cross point whose guide has been offered; each point is offered once.
    private int m_iGuidedIndex = -1;
    private bool m_bPause = false;

    public void PrepareAttack(InfoDelegate pAttack, bool bCanASkill, NCrossPoint[] pCrossPoints)
    {
        m_pCrossPoints = pCrossPoints;
        m_bCanASkill = bCanASkill;
        m_iGuidedIndex = -1;
        m_bPause = false;
        NContainerGame.Instance.UIAttackStart(pAttack);
    }

    // True while a guide started at a hit is still showing. A guide starts when the next step
    // reaches a cross point not offered yet.
    public bool IsMovePause(EMoveType eMoveType, int iIndex, NCrossPoint[] pCrossPoints, Vector2 vNextPos, Vector2 vVelocity, float fFriction)
    {
        if (m_bPause)
        {
            return true;
        }
        if (pCrossPoints == null || iIndex >= pCrossPoints.Length || iIndex == m_iGuidedIndex)
        {
            return false;
        }
        NCrossPoint pCrossPoint = pCrossPoints[iIndex];
        if (!NCrossPoint.BeyondCrossPoint(vNextPos, vNextPos + vVelocity * Time.fixedDeltaTime, pCrossPoint))
        {
            return false;
        }
        m_iGuidedIndex = iIndex;
        m_bPause = true;
        InfoDelegate pResume = () => { m_bPause = false; };
        switch (pCrossPoint.Type)
        {
            case ECrossPointType.ECPT_Same:
                NContainerGame.Instance.UIGuideCollideSame(pResume);
                break;
            case ECrossPointType.ECPT_Diff:
                if (pCrossPoint.WeakPoint)
                {
                    NContainerGame.Instance.UIGuideCollideWeakPoint(pResume);
                }
                else
                {
                    // 2: the hit can fire the active skill, 1: a plain hit.
                    NContainerGame.Instance.UIGuideCollideDiff(pResume, m_bCanASkill ? 2 : 1);
                }
                break;
            default:
                m_bPause = false;
                break;
        }
        return m_bPause;
    }
}
