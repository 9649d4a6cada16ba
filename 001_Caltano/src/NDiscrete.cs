/*
 * Spreads out overlapping battle actors. Each pass copies a group of actors into circle records
 * and pushes any that sit inside circle or rectangle obstacles out to the rim. It then runs a
 * fixed number of rounds in which overlapping circles step apart, and finally pushes circles
 * behind line obstacles back to the line's normal side. Only the records move during a pass;
 * changed actors are tweened to their new centers at the end. Calculate sets the shared obstacle
 * array before each of its two passes, and every push and touch test reads it.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NDiscrete : MonoBehaviour {

    /// <summary>
    /// Obstacle colliders for the pass in progress; Calculate replaces the array before each
    /// CalculateSide call.
    /// </summary>
    private NPhysx[] m_pObstacles;
    /// <summary>
    /// Length of one separation step; over ten rounds a circle can travel at most 10 × 0.1 = 1.0
    /// units per pass through Discrete.
    /// </summary>
    private float m_fStep = 0.1f;
    /// <summary>
    /// Rounds always run this many times; once nothing overlaps, FindGather returns false and
    /// Discrete is skipped.
    /// </summary>
    private int m_iIterCount = 10;

    /// <summary>
    /// Working copy of one actor as a circle. Center is what the pushes move and Orig keeps the
    /// start. Dir sums push directions across rounds, Move marks an obstacle push and Discrete
    /// marks an overlap in the current round.
    /// </summary>
    private class _NCircle
    {
        public Vector2 Center;
        public Vector2 Orig;
        public float Radius;
        public NActor Actor;
        public Vector2 Dir;
        public bool Move;
        public bool Discrete;
        public _NCircle(NActor pActor)
        {
            this.Center = pActor.transform.position.ToV2();
            this.Orig = this.Center;
            this.Radius = pActor.Radius;
            this.Actor = pActor;
            this.Dir = Vector2.zero;
            this.Move = false;
            this.Discrete = false;
        }
        public float Distance(Vector2 vPoint)
        {
            return Vector2.Distance(Center, vPoint);
        }
        public bool IsDiscrete()
        {
            return (Center).NUnEquals(Orig);
        }
    }

    /// <summary>
    /// Inspector context-menu entries that run both passes for one side.
    /// </summary>
    [ContextMenu("TestAttack")]
    public void TestAttack()
    {
        StartCoroutine(Calculate(EActorSide.EAS_Attack));
    }

    [ContextMenu("TestDefence")]
    public void TestDefence()
    {
        StartCoroutine(Calculate(EActorSide.EAS_Defence));
    }

    /// <summary>
    /// Runs the summon pass, then the hero pass. The hero circles are built only after the first
    /// pass's wait, so they start from positions after the summons have been tweened.
    /// </summary>
    public IEnumerator Calculate(EActorSide eActorSide)
    {
        _NCircle[] pCircles = NGlobal.MPhase.ActorGroup.ActorList.Where
            (
                actor => actor.m_eType == EActorType.EAT_Summon
            )
            .Select(actor => new _NCircle(actor))
            .ToArray();

        // When bit value 16 of the game type is set, summons avoid enemy heroes and monsters as
        // well as scene colliders; otherwise only scene colliders count.
        if (((int)NGlobal.MBattleField.BattleFieldState.GameType & 16) > 0)
        {
            m_pObstacles = NGlobal.MPhase.ActorGroup.ActorList.Where
            (
                actor => (actor.ActorSide != eActorSide && (actor.m_eType == EActorType.EAT_Hero || actor.m_eType == EActorType.EAT_Monster)) || actor.m_eType == EActorType.EAT_Scene
            )
            .Select(actor => actor.m_pPhysx)
            .ToArray();
        }
        else
        {
            m_pObstacles = NGlobal.MPhase.ActorGroup.ActorList.Where
            (
                actor => actor.m_eType == EActorType.EAT_Scene
            )
            .Select(actor => actor.m_pPhysx)
            .ToArray();                        
        }
        
        yield return StartCoroutine(CalculateSide(pCircles));

        // Under the same bit only this side's heroes are spread; otherwise every hero is.
        if (((int)NGlobal.MBattleField.BattleFieldState.GameType & 16) > 0)
        {
            pCircles = NGlobal.MPhase.ActorGroup.ActorList.Where
            (
                actor => (actor.ActorSide == eActorSide && actor.m_eType == EActorType.EAT_Hero)
            )
            .Select(actor => new _NCircle(actor))
            .ToArray();
        }
        else
        {
            pCircles = NGlobal.MPhase.ActorGroup.ActorList.Where
            (
                actor => actor.m_eType == EActorType.EAT_Hero
            )
            .Select(actor => new _NCircle(actor))
            .ToArray();            
        }

        // The hero pass also counts enemy summons as obstacles.
        if (((int)NGlobal.MBattleField.BattleFieldState.GameType & 16) > 0)
        {
            m_pObstacles = NGlobal.MPhase.ActorGroup.ActorList.Where
            (
                actor => (actor.ActorSide != eActorSide && (actor.m_eType == EActorType.EAT_Hero || actor.m_eType == EActorType.EAT_Monster || actor.m_eType == EActorType.EAT_Summon)) || actor.m_eType == EActorType.EAT_Scene
            )
            .Select(actor => actor.m_pPhysx)
            .ToArray();
        }
        else
        {
            m_pObstacles = NGlobal.MPhase.ActorGroup.ActorList.Where
            (
                actor => actor.m_eType == EActorType.EAT_Scene
            )
            .Select(actor => actor.m_pPhysx)
            .ToArray();
        }

        yield return StartCoroutine(CalculateSide(pCircles));
    }

    /// <summary>
    /// Runs one pass: obstacle push-out, the separation rounds, then the line push-back, with bCalc
    /// recording whether anything moved. The line push-back comes after separation, so a circle
    /// stepped past a scene line during the rounds still ends on the line's normal side.
    /// </summary>
    IEnumerator CalculateSide(_NCircle[] pCircles)
    {
        bool bCalc = false;

        MoveOutOfObstacle(ref pCircles, ref bCalc);

        for (int i = 0; i < m_iIterCount; i++)
        {
            if (FindGather(ref pCircles))
            {
                bCalc = true;
                Discrete(ref pCircles);
            }
        }

        MoveIntoScene(ref pCircles, ref bCalc);

        if (bCalc)
        {
            for (int i = 0; i < pCircles.Length; i++)
            {
                // Move catches obstacle pushes and IsDiscrete catches separation steps; actors
                // with neither get no tween.
                if (pCircles[i].Move || pCircles[i].IsDiscrete())
                {
                    iTween.MoveTo(pCircles[i].Actor.gameObject, pCircles[i].Center.ToV3(0f), NConstValue.DiscreteTime);
                }
            }

            // Waiting the tween duration lets the actors reach their targets before the caller
            // starts the next pass.
            yield return new WaitForSeconds(NConstValue.DiscreteTime);
        }
        else
        {
            // Nothing moved, so the pass just yields one frame.
            yield return null;
        }
    }

    /// <summary>
    /// Tests each circle against circle and rectangle obstacles in array order. The first obstacle
    /// that moves it ends that circle's checks, so later obstacles are not tested against the new
    /// center.
    /// </summary>
    private void MoveOutOfObstacle(ref _NCircle[] pCircles, ref bool bCalc)
    {
        for (int i = 0; i < pCircles.Length; i++)
        {
            for (int j = 0; j < m_pObstacles.Length; j++)
            {
                bool bMove = false;
                if (m_pObstacles[j].m_eType == EPhysxType.EPT_Circle) { 
                    bMove = MoveCircle(ref pCircles[i], m_pObstacles[j]);
                }
                else if (m_pObstacles[j].m_eType == EPhysxType.EPT_Rect)
                {
                    bMove = MoveRect(ref pCircles[i], m_pObstacles[j]);
                }

                if (bMove)
                {
                    bCalc = true;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Only line obstacles are considered here; a circle again stops at the first line that moves
    /// it.
    /// </summary>
    private void MoveIntoScene(ref _NCircle[] pCircles, ref bool bCalc)
    {
        for (int i = 0; i < pCircles.Length; i++)
        {
            for (int j = 0; j < m_pObstacles.Length; j++)
            {
                bool bMove = false;
                if (m_pObstacles[j].m_eType == EPhysxType.EPT_Line)
                {
                    bMove = MoveLine(ref pCircles[i], m_pObstacles[j]);
                }
                
                if (bMove)
                {
                    bCalc = true;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Reads the normal and distance from the line's cached NLine, built by its Refresh, but VStart
    /// live from the transform.
    /// </summary>
    private bool MoveLine(ref _NCircle pCircle, NPhysx pPhysx)
    {
        NPhysxLine pPhysxLine = pPhysx as NPhysxLine;
        Vector2 vDirect = pCircle.Center - pPhysxLine.VStart;
        Vector2 vNrm = pPhysxLine.GetNrm(pCircle.Center);
        // A positive dot product means the center is already on the normal side, and it is left
        // alone. Otherwise it moves along the normal by its distance plus radius plus MaxE.
        // Example: if Distance reports 0.3 and the radius is 0.5, the move is 0.8 + MaxE, ending
        // 0.5 + MaxE past the line.
        if (Vector2.Dot(vDirect, vNrm) > 0) return false;

        Vector2 vPoint = pCircle.Center + vNrm * (pPhysxLine.Distance(pCircle.Center) + pCircle.Radius + NConstValue.MaxE);
        pCircle.Center = vPoint;
        pCircle.Move = true;
        return true;
    }

    private bool MoveCircle(ref _NCircle pCircle, NPhysx pPhysx)
    {
        NPhysxCircle pPhysxCircle = pPhysx as NPhysxCircle;
        float fDistance = pCircle.Distance(pPhysxCircle.Center);
        // A push happens only when the centers are within both radii plus MaxE; the circle is then
        // placed exactly at that gap. Example: obstacle radius 1 at (0,0) and circle radius 0.5 at
        // (0.3,0.4) give distance 0.5, direction (0.6,0.8) and a new center (0.6,0.8)·(1.5 + MaxE)
        // ≈ (0.9,1.2).
        if (fDistance > pPhysxCircle.Radius + pCircle.Radius + NConstValue.MaxE) return false;

        Vector2 vDir = (pCircle.Center - pPhysxCircle.Center).normalized;
        // Coincident centers give a zero direction, so the circle is pushed straight down instead.
        if (NExtension.NEquals(vDir, Vector2.zero))
        {
            vDir = new Vector2(0, -1);
        }
        Vector2 vPoint = pPhysxCircle.Center + vDir * (pPhysxCircle.Radius + pCircle.Radius + NConstValue.MaxE);
        pCircle.Center = vPoint;
        pCircle.Move = true;

        return true;
    }

    /// <summary>
    /// Only a circle whose center lies inside the rectangle is moved; one that merely overlaps an
    /// edge is not moved here.
    /// </summary>
    private bool MoveRect(ref _NCircle pCircle, NPhysx pPhysx)
    {
        NPhysxRect pPhysxRect = pPhysx as NPhysxRect;
        // Rebuilds the edge lines from the rectangle's current transform before the containment
        // and crossing tests.
        pPhysxRect.RefreshPhysxLines();
        if (pPhysxRect.ContainsPoint(pCircle.Center))
        {
            Vector2 vDir = pCircle.Center - pPhysxRect.Center;
            if (NExtension.NEquals(vDir, Vector2.zero))
            {
                vDir = new Vector2(0, -1);
            }

            // A 1000-unit ray runs from the rectangle center through the circle center. The first
            // edge it crosses ahead of its start is the edge lying in the circle's direction.
            NLine pLine = new NLine(pPhysxRect.Center, vDir, 1000f);
            Vector2 vCross = Vector2.zero;
            int iLineIndex = -1;
            for (int i = 0; i < pPhysxRect.PhysxLines.Length; i++)
            {
                if (pPhysxRect.PhysxLines[i].SimpleCrossPoint(pLine, ref vCross) && Vector2.Dot(vCross - pLine.Point0, pLine.Dir) >= 0)
                {
                    iLineIndex = i;
                    break;
                }
            }

            if (iLineIndex == -1)
            {
                NDebug.LogError("corss side index == -1!{0} - > {1}", pCircle.Actor.name, pPhysxRect.name);
            }

            // The circle is set radius plus MaxE along that edge's normal from the crossing point.
            pCircle.Center = vCross + pPhysxRect.PhysxLines[iLineIndex].GetNrm(vCross) * (pCircle.Radius + NConstValue.MaxE);
            pCircle.Move = true;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Checks every ordered pair, so each overlapping pair is visited twice and both circles get a
    /// unit push away from each other each time. Pushes from several neighbours add up in Dir,
    /// which is not cleared between rounds; the result is true if any overlap was found.
    /// </summary>
    private bool FindGather(ref _NCircle[] pCircles)
    {
        int iCount = pCircles.Length;
        bool bCalc = false;
        for (int i = 0; i < iCount; i++)
        {
            // Clearing only this circle's flag is enough: each pair involving it is seen again in
            // its own row, which sets the flag back.
            pCircles[i].Discrete = false;
            for (int j = 0; j < iCount; j++)
            {
                if (i != j)
                {
                    float fDistance = pCircles[i].Distance(pCircles[j].Center);
                    if (fDistance < pCircles[i].Radius + pCircles[j].Radius + NConstValue.MaxE)
                    {
                        pCircles[i].Discrete = true;
                        pCircles[j].Discrete = true;

                        // Scaling the offset by 1/distance makes each contribution a unit vector.
                        // For example, centers (1,0) and (0,0) add (1,0) to the first and (−1,0)
                        // to the second.
                        pCircles[i].Dir += (1f / fDistance) * (pCircles[i].Center - pCircles[j].Center);
                        pCircles[j].Dir += (1f / fDistance) * (pCircles[j].Center - pCircles[i].Center);

                        bCalc = true;
                    }
                }
            }
        }

        return bCalc;
    }

    private void Discrete(ref _NCircle[] pCircles)
    {
        for (int i = 0; i < pCircles.Length; i++)
        {
            if(!pCircles[i].Discrete) continue;

            // The step is always m_fStep long, whatever the length of Dir; e.g. Dir (3,4) gives a
            // step of (0.06,0.08).
            Vector2 vDir = pCircles[i].Dir.normalized * m_fStep;
            pCircles[i].Center += vDir;

            Vector2 vObDir = Vector2.zero;
            // If the step lands on a line or circle obstacle, it is undone and replaced by a step
            // along that obstacle's normal. Dir becomes that normal, so later rounds keep adding
            // to it.
            if(IsTouchObstacle(pCircles[i], ref vObDir))
            {
                pCircles[i].Center -= vDir;
                pCircles[i].Dir = vObDir;
                pCircles[i].Center += pCircles[i].Dir * m_fStep;
            }
        }
    }

    /// <summary>
    /// Reports the first touching obstacle in array order, with its normal in vDir; rectangles are
    /// not tested. Lines count as touching within the bare radius, circles within both radii plus
    /// MaxE.
    /// </summary>
    private bool IsTouchObstacle(_NCircle pCircle, ref Vector2 vDir)
    {
        foreach (var item in m_pObstacles)
		{
            float fDistance = item.Distance(pCircle.Center);
            if (item.m_eType == EPhysxType.EPT_Line)
            {
                if (fDistance < pCircle.Radius)
                {
                    vDir = item.GetNrm(pCircle.Center);
                    return true;
                }
            }
            else if(item.m_eType == EPhysxType.EPT_Circle)
            {
                if (fDistance < ((item as NPhysxCircle).Radius + pCircle.Radius + NConstValue.MaxE))
                {
                    vDir = item.GetNrm(pCircle.Center);
                    return true;
                }
            }
		}
        
        return false;
    }

    private void Awake()
    {
        // Publishes this instance as NGlobal.Discrete.
        NGlobal.Discrete = this;
    }
}
