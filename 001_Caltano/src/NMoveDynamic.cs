/*
 * Moves a body along a path that is computed ahead of time and then replayed. CalculateTrack casts
 * circles from the start position and steps with fixedDeltaTime. At each hit it asks the
 * subclass's ModifyCrossPoint for the new position and velocity, classifies the hit, and stores
 * it. The result is one array of cross points, from a start point to an end point. Run resets
 * playback, and FixedUpdate then integrates the same motion. As each stored point is crossed,
 * FixedUpdate invokes the matching callback, takes the point's velocity and advances the index.
 * Friction is zeroed on stiffing segments.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class NMoveDynamic : NMove
{
    /// <summary>
    /// CP callbacks get the hit actor plus extra arguments. CPDiff's bool result decides whether
    /// CDChangeDir fires after the hit.
    /// </summary>
    public delegate bool CPDelegate(NActor pActor, params object[] pParams);
    public delegate void NoParaDelegate();
    public delegate void CDDelegate(Vector2 v);

    /// <summary>
    /// All callbacks are invoked without a null check, so they must be assigned before
    /// CalculateTrack or FixedUpdate can reach them. FinishCP fires when no first hit exists, when
    /// the array is exhausted or when speed falls below MinE.
    /// </summary>
    public NoParaDelegate					FinishCP;
    public CPDelegate						CPSame;
    public CPDelegate						CPDiff;
    public CPDelegate						CPProp;
    public CPDelegate						CPRing;
    public CPDelegate						CPScene;
    public CDDelegate						CDChangeDir;

    /// <summary>
    /// Protected so subclasses can scale velocity at enemy hits by (1 - this ratio).
    /// </summary>
    protected float					m_fRatioSpeedFallOff;

    /// <summary>
    /// Stiff handling only applies to points whose speed exceeds m_fSpeed times this ratio.
    /// </summary>
    private float						m_fRatioSpeedThreshold;
    /// <summary>
    /// Distance before a monster hit at which a bounce stiff point is inserted. It is also the
    /// distance left on the hit point after insertion.
    /// </summary>
    private float						m_fStiffRadius;
    private float						m_fStiffBounceSpeed;
    private float						m_fStiffIntersectSpeed;

    /// <summary>
    /// Damping per second, applied as v -= v * friction * dt. It is set to 0 after crossing a
    /// stiffing point and restored from m_fOrigFriction otherwise and on Reset.
    /// </summary>
    private float						m_fFriction;
    private float						m_fOrigFriction;

    private Vector2					m_vDir		= Vector2.zero;
    private Vector2					m_vNextPos	= Vector2.zero;
    private Vector2					m_vVelocity	= Vector2.zero;

    /// <summary>
    /// Array is null until a track has been computed, and FixedUpdate does nothing while it is
    /// null.
    /// </summary>
    private NCrossPoint[]				m_pCrossPoints;

    /// <summary>
    /// Set when a step crosses the current point, so the index only advances after the switch and
    /// friction update in FixedUpdate.
    /// </summary>
    private bool						m_bWillBeyondCP;
    private int						m_iCrossPointIndex;

    protected NMoveDynamic()
    {

    }

    /* MB */

    public NCrossPoint[] CrossPoints
    {
        get
        {
            return (m_pCrossPoints);
        }
    }

    /* API */

    public override void Init(NActor pOwner, NMoveInfo pInfo)
    {
        base.Init(pOwner, pInfo);

        // m_fOrigFriction keeps the configured friction, because stiff segments overwrite
        // m_fFriction with 0.
        m_fRatioSpeedFallOff = m_pInfo.RatioSpeedFallOff;
        m_fRatioSpeedThreshold = m_pInfo.RatioSpeedThreshold;
        m_fStiffRadius = m_pInfo.StiffRadius;
        m_fStiffBounceSpeed = m_pInfo.StiffBounceSpeed;
        m_fStiffIntersectSpeed = m_pInfo.StiffIntersectSpeed;
        m_fFriction = m_pInfo.Friction;
        m_fOrigFriction = m_fFriction;
    }

    public override void Reset(NActor[] pActors)
    {
        base.Reset(pActors);
        m_fFriction = m_fOrigFriction;
    }

    /// <summary>
    /// Restarts playback from the current position at index 0. vDir is used as given, so its length
    /// scales the starting velocity m_fSpeed * vDir.
    /// </summary>
    public void Run(Vector2 vDir)
    {
        m_vDir = vDir;
        m_iCrossPointIndex = 0;
        m_vNextPos = transform.position.ToV2();
        m_vVelocity = m_vDir * m_fSpeed;
    }

    /// <summary>
    /// Normalizes vDir, seeds the list with a Start point and casts the first probe circle. It then
    /// runs the hero or bolt simulation, which fills m_pCrossPoints. Finally it flags which boss
    /// hits land on a weak circle.
    /// </summary>
    public void CalculateTrack(Vector2 vDir, EActorType eActorType)
    {
        vDir.Normalize();
        List<NCrossPoint> pList = new List<NCrossPoint>();
        Vector2 vStartSpoint = transform.position.ToV2();
        Vector2 vStartVelocity = vDir * m_fSpeed;
        NCrossPoint pStart = new NCrossPoint(null, vStartSpoint, vStartVelocity);
        pStart.Type = ECrossPointType.ECPT_Start;
        pList.Add(pStart);

        // Hero owners probe with AttackBundle and pass false. Bolt owners use their bolt's Bundle
        // and pass true. Any other type keeps bundle 1 and true.
        int iBundle = 1;
        bool bActorHero = true;
        switch (eActorType)
        {
            case EActorType.EAT_Hero:
                iBundle = NConstValue.AttackBundle;
                bActorHero = false;
                break;
            case EActorType.EAT_Bolt:
                NActorBolt pActorBolt = m_pOwner as NActorBolt;
                iBundle = pActorBolt.BoltInfo.Bundle;
                bActorHero = true;
                break;
        }

        NCircle pCircle = new NCircle(m_pOwner, new NLine(vStartSpoint, pStart.Velocity, 1), m_fRadius, iBundle);

        NCrossPoint pCrossPoint = new NCrossPoint();
        NCrossPoint.CalculateCrossPoint(bActorHero, pCircle, m_pActors, ref pCrossPoint);
        pCrossPoint.LastPoint = vStartSpoint;

        // No actor is hit at all: FinishCP fires and m_pCrossPoints is not rebuilt.
        if (pCrossPoint.Owner == null)
        {
            FinishCP();
            return;
        }

        switch (eActorType)
        {
            case EActorType.EAT_Hero:
                IterationCP(vStartVelocity, vStartSpoint, ref pCrossPoint, ref pList);
                break;
            case EActorType.EAT_Bolt:
                NActorBolt pActorBolt = m_pOwner as NActorBolt;
                IterationCP(pActorBolt.BoltInfo, vStartVelocity, vStartSpoint, ref pCrossPoint, ref pList);
                break;
        }

        // Weak circles are reset before re-testing, so only this track's points decide which hits
        // are weak.
        if (NGlobal.MPhase.ActiveBoss != null)
        {
            NGlobal.MPhase.ActiveBoss.ResetWeakCircle();
        }
        
        // Only Diff points owned by the boss can be weak. FixedUpdate calls WeakNow for these and
        // passes the flag to CPDiff.
        for (int i = 0; i < m_pCrossPoints.Length; ++i)
        {
            if (m_pCrossPoints[i].Owner is NActorBoss && m_pCrossPoints[i].Type == ECrossPointType.ECPT_Diff)
            {
                m_pCrossPoints[i].WeakPoint = NGlobal.MPhase.ActiveBoss.IsWillHitWeakCircle(m_pCrossPoints[i].Point, m_fRadius);
            }
            else
            {
                m_pCrossPoints[i].WeakPoint = false;
            }          
        }
    }

    /// <summary>
    /// Hook called at every hit during simulation. It may change the velocity and the cross point,
    /// and returns the position the simulation continues from. bSimple is false for hero paths and
    /// true for bolt paths. The base version returns Vector2.zero.
    /// </summary>
    protected virtual Vector2 ModifyCrossPoint(bool bSimple, ref Vector2 vVelocity, ref NCrossPoint pCrossPoint)
    {
        return Vector2.zero;
    }

    /* PRIVATE */

    private void IterationCP(Vector2 vVelocity, Vector2 vCurPos, ref NCrossPoint pCrossPoint, ref List<NCrossPoint> pList)
    {
        Vector2 vNextPos = Vector2.zero;
        // Mirrors FixedUpdate's integration so predicted hits match playback. For example,
        // friction 2 and dt 0.02 scale velocity by 0.96 per step. The loop ends when squared speed
        // drops to ABS or a hit leaves zero velocity.
        while (vVelocity.sqrMagnitude > NGlobal.ParameterInfo.ABS)
        {
            vNextPos = vCurPos + vVelocity * Time.fixedDeltaTime;
            vVelocity -= vVelocity * m_fFriction * Time.fixedDeltaTime;
            if (NCrossPoint.BeyondCrossPoint(vCurPos, vNextPos, pCrossPoint))
            {
                // On crossing the pending point, position snaps to what ModifyCrossPoint returns.
                // The point is classified and stored, and a new probe is cast from there with the
                // updated velocity.
                vCurPos = ModifyCrossPoint(false, ref vVelocity, ref pCrossPoint);
                AddCrossPoint(true, ref vVelocity, ref pCrossPoint, ref pList);
                if (!vVelocity.NEquals(Vector2.zero))
                {
                    NCircle pCircle = new NCircle(m_pOwner, new NLine(vCurPos, vVelocity, 1), m_fRadius, NConstValue.AttackBundle);
                    NCrossPoint.CalculateCrossPoint(false, pCircle, m_pActors, ref pCrossPoint);
                    pCrossPoint.LastPoint = vCurPos;
                }
                else
                {
                    break;
                }
            }
            else
            {
                vCurPos = vNextPos;
            }
        }
        // Stiff adjustments run on the finished hit list before the end point is appended, so the
        // end point itself is never stiffed.
        AddStiffPoint(ref pList);
        NCrossPoint pCrossPoint1 = new NCrossPoint();
        pCrossPoint1 = AddEndCrossPoint(vCurPos, ref pList);
        pList.Add(pCrossPoint1);
        m_pCrossPoints = pList.ToArray();
    }

    /// <summary>
    /// Bolt path applies no friction, so velocity only changes inside ModifyCrossPoint. The loop
    /// stops on the end-type rule, on the time limit, or when a new probe finds nothing.
    /// </summary>
    private void IterationCP(NBoltInfo pBoltInfo, Vector2 vVelocity, Vector2 vCurPos, ref NCrossPoint pCrossPoint, ref List<NCrossPoint> pList)
    {
        Vector2 vNextPos = Vector2.zero;
        float fTime = 0;
        bool bGoOn = true;
        while (bGoOn)
        {
            vNextPos = vCurPos + vVelocity * Time.fixedDeltaTime;
            fTime += Time.fixedDeltaTime;
            if (NCrossPoint.BeyondCrossPoint(vCurPos, vNextPos, pCrossPoint))
            {
                vCurPos = ModifyCrossPoint(true, ref vVelocity, ref pCrossPoint);
                AddCrossPoint(false, ref vVelocity, ref pCrossPoint, ref pList);

                // FirstHit with Bounce stops on hero, monster or summon. FirstHit with Intersect
                // also stops on scene. Scene stops only on scene. SelfHit and TimeLimit never stop
                // here, and TimeLimit relies on the timer check below. Each inner break only
                // leaves the switch.
                switch (pBoltInfo.EndType)
                {
                    case EBoltEndType.EBET_FirstHit:
                        if (pBoltInfo.MoveType == EMoveType.EMT_Bounce)
                        {
                            if (pCrossPoint.Owner.m_eType == EActorType.EAT_Hero ||
                               pCrossPoint.Owner.m_eType == EActorType.EAT_Monster ||
                               pCrossPoint.Owner.m_eType == EActorType.EAT_Summon)
                            {
                                bGoOn = false;
                                break;
                            }
                        }

                        if (pBoltInfo.MoveType == EMoveType.EMT_Intersect)
                        {
                            if (pCrossPoint.Owner.m_eType == EActorType.EAT_Hero ||
                                pCrossPoint.Owner.m_eType == EActorType.EAT_Monster ||
                                pCrossPoint.Owner.m_eType == EActorType.EAT_Summon ||
                                pCrossPoint.Owner.m_eType == EActorType.EAT_Scene)
                            {
                                bGoOn = false;
                                break;
                            }
                        }
                        break;
                    case EBoltEndType.EBET_SelfHit:
                        break;
                    case EBoltEndType.EBET_Scene:
                        if (pCrossPoint.Owner.m_eType == EActorType.EAT_Scene)
                        {
                            bGoOn = false;
                            break;
                        }
                        break;
                    case EBoltEndType.EBET_TimeLimit:
                        break;
                }

                // Stopping turns the just-stored hit into a resting point. Non-scene hits are
                // pulled back by the owner's Radius along their velocity, unless the end type is
                // TimeLimit. Scene hits are pulled back by MinE along the reflected direction.
                // Velocity is then zeroed.
                if (!bGoOn)
                {
                    NCrossPoint pSelectPoint = pList[pList.Count - 1];

                    if(pCrossPoint.Owner.m_eType != EActorType.EAT_Scene)
                    {
                        if(pBoltInfo.EndType != EBoltEndType.EBET_TimeLimit)
                        {
                            pSelectPoint.Point -= pSelectPoint.Velocity.normalized * m_pOwner.Radius;
                        }   
                    }
                    else
                    {
                        Vector2 vCorrect = NLine.ReflectDir(pSelectPoint.Velocity, pCrossPoint.NDir);

                        pSelectPoint.Point -= vCorrect.normalized * NConstValue.MinE;
                    }

                    pSelectPoint.Velocity = Vector2.zero;
                    pList[pList.Count - 1] = pSelectPoint;
                    vCurPos = pCrossPoint.Point;
                }
                else
                {
                    // Continuing: a new probe from the post-hit position and velocity. If it finds
                    // no hit, the loop ends with vCurPos at the last hit.
                    NCircle pCircle = new NCircle(m_pOwner, new NLine(vCurPos, vVelocity, 1), m_fRadius, pBoltInfo.Bundle);
                    if(NCrossPoint.CalculateCrossPoint(true, pCircle, m_pActors, ref pCrossPoint))
                    {
                        pCrossPoint.LastPoint = vCurPos;
                    }
                    else
                    { 
                        break;
                    }
                }
            }
            else
            {
                vCurPos = vNextPos;
            }

            // Time counts simulated steps: a 1-second limit with dt 0.02 ends after about 50
            // steps. A limit of 0 or less disables the check.
            if (pBoltInfo.TimeLimit > 0 && fTime > pBoltInfo.TimeLimit)
            {
                bGoOn = false;
            }
        }

        // End point sits at the final position, and its Distance is measured from the last stored
        // point.
        NCrossPoint pEndPoint = new NCrossPoint();
        {
            pEndPoint.Type = ECrossPointType.ECPT_End;
            pEndPoint.Point = vCurPos;
            pEndPoint.LastPoint = pList[pList.Count - 1].Point;
            pEndPoint.ActualPoint = vCurPos;
            pEndPoint.Distance = Vector2.Distance(pEndPoint.Point, pEndPoint.LastPoint);
        }
        pList.Add(pEndPoint);
        m_pCrossPoints = pList.ToArray();
    }

    /// <summary>
    /// Sets the point's Type from its owner and appends it. The owner counts as Same when on this
    /// owner's side and Diff otherwise. Only the hero path (true) handles Prop and Ring, applying
    /// their speed buffs, which may rewrite vVelocity. Other owner types keep their existing Type.
    /// </summary>
    private void AddCrossPoint(bool bActorHero, ref Vector2 vVelocity, ref NCrossPoint pCrossPoint, ref List<NCrossPoint> pList)
    {
        if (bActorHero)
        {
            switch (pCrossPoint.Owner.m_eType)
            {
                case EActorType.EAT_Hero:
                case EActorType.EAT_Monster:
                case EActorType.EAT_Summon:
                    if (pCrossPoint.Owner.ActorSide == m_pOwner.ActorSide)
                    {
                        pCrossPoint.Type = ECrossPointType.ECPT_Same;
                    }
                    else
                    {
                        pCrossPoint.Type = ECrossPointType.ECPT_Diff;
                    }
                    break;
                case EActorType.EAT_Prop:
                    pCrossPoint.Type = ECrossPointType.ECPT_Prop;
                    CalculateProp(pCrossPoint.Owner as NActorProp, ref vVelocity, ref pCrossPoint);
                    break;
                case EActorType.EAT_Ring:
                    pCrossPoint.Type = ECrossPointType.ECPT_Ring;
                    CalculateRing(pCrossPoint.Owner as NActorRing, ref vVelocity, ref pCrossPoint);
                    break;
                case EActorType.EAT_Scene:
                    pCrossPoint.Type = ECrossPointType.ECPT_Scene;
                    break;
            }
            pList.Add(pCrossPoint);
        }
        else
        {
            switch (pCrossPoint.Owner.m_eType)
            {
                case EActorType.EAT_Hero:
                case EActorType.EAT_Monster:
                case EActorType.EAT_Summon:
                    if (pCrossPoint.Owner.ActorSide == m_pOwner.ActorSide)
                    {
                        pCrossPoint.Type = ECrossPointType.ECPT_Same;
                    }
                    else
                    {
                        pCrossPoint.Type = ECrossPointType.ECPT_Diff;
                    }
                    break;
                case EActorType.EAT_Scene:
                    pCrossPoint.Type = ECrossPointType.ECPT_Scene;
                    break;
            }
            pList.Add(pCrossPoint);
        }
    }

    /// <summary>
    /// Works on an array copy of the list, then rebuilds the list. Fast points on Intersect movers,
    /// or on hero and scene hits for Bounce movers, mark the previous same-owner point as stiffing.
    /// Fast monster hits on Bounce movers get a new Stiff point inserted before them.
    /// </summary>
    private void AddStiffPoint(ref List<NCrossPoint> pList)
    {
        NCrossPoint[] pArray = pList.ToArray();

        var pStiffPointDict = new Dictionary<int, NCrossPoint>();

        for (int i = 0; i < pArray.Length; ++i)
        {
            pArray[i].Stiffing = false;
            if (pArray[i].Velocity.magnitude > m_fSpeed * m_fRatioSpeedThreshold)
            {
                if (m_pInfo.MoveType == EMoveType.EMT_Intersect)
                {
                    AddIntersectStiffPoint(i, ref pArray);
                }
                else if (m_pInfo.MoveType == EMoveType.EMT_Bounce)
                {
                    if (pArray[i].Owner != null)
                    {
                        // Hero
                        if (pArray[i].Owner.m_eType == EActorType.EAT_Hero)
                        {
                            AddIntersectStiffPoint(i, ref pArray);
                        }
                            // Stiff
                        else if (pArray[i].Owner.m_eType == EActorType.EAT_Monster)
                        {
                            int iInsertIndex = -1;
                            NCrossPoint pStiffPoint = AddBounceStiffPoint(i, ref pArray, ref iInsertIndex);
                            pStiffPoint.Type = ECrossPointType.ECPT_Stiff;

                            if (iInsertIndex != -1)
                            {
                                pStiffPointDict.Add(iInsertIndex, pStiffPoint);
                            }
                        }
                        else if (pArray[i].Owner.m_eType == EActorType.EAT_Scene)
                        {
                            AddIntersectStiffPoint(i, ref pArray);
                        }
                    }
                }
            }
            if (!pArray[i].Stiffing)
            {
                pArray[i].Velocity = pArray[i].Velocity;

            }
        }

        // Keys are original indices collected in ascending order, and offset accounts for earlier
        // inserts. Inserts at 2 and 5 land at 2 and 6.
        pList = new List<NCrossPoint>(pArray);
        int offset = 0;
        foreach (var t in pStiffPointDict)
        {
            pList.Insert(t.Key + offset, t.Value);
            offset += 1;
        }
    }

    /// <summary>
    /// The end position counts as inside a live actor other than the owner, excluding scene, ring
    /// and prop, when distance + MinE &lt; radius. For example, distance 0.5 to an actor of radius
    /// 1 counts as inside. In that case the end snaps back to the last stored point.
    /// </summary>
    private NCrossPoint AddEndCrossPoint(Vector2 vEndPos, ref List<NCrossPoint> pList)
    {
        bool bMoveBefore = false;

        foreach (var t in m_pActors)
        {
            if (t == m_pOwner)
            {
                continue;
            }

            if (t.CurState == EActorState.EAS_Dead)
            {
                continue;
            }

            if (t.m_eType == EActorType.EAT_Scene || t.m_eType == EActorType.EAT_Ring || t.m_eType == EActorType.EAT_Prop)
            {
                continue;
            }

            float fDist = Vector2.Distance(t.transform.position.ToV2(), vEndPos);
            if(fDist + NConstValue.MinE < t.Radius)
            {
                bMoveBefore = true;
                break;
            }
        }

        if (bMoveBefore)
        {
            vEndPos = pList[pList.Count - 1].Point;
        }

        NCrossPoint pCrossPoint = new NCrossPoint();    
        {
            pCrossPoint.Type = ECrossPointType.ECPT_End;
            pCrossPoint.Velocity = Vector2.zero;
            pCrossPoint.Stiffing = false;
            pCrossPoint.Point = vEndPos;
            pCrossPoint.LastPoint = pList[pList.Count - 1].Point;
            pCrossPoint.ActualPoint = vEndPos;
            pCrossPoint.Distance = Vector2.Distance(pCrossPoint.Point, pCrossPoint.LastPoint);
        }
        return (pCrossPoint);
    }

    /// <summary>
    /// Needs the previous point to share this point's owner, as with entry and exit of the same
    /// actor, and neither point may be Scene. The previous point then becomes stiffing and moves at
    /// StiffIntersectSpeed along this point's direction.
    /// </summary>
    private void AddIntersectStiffPoint(int i, ref NCrossPoint[] pArray)
    {
        if ((i - 1) >= 0 && pArray[i - 1].Owner == pArray[i].Owner)
        {
            if(pArray[i-1].Type != ECrossPointType.ECPT_Scene && pArray[i].Type != ECrossPointType.ECPT_Scene)
            {
                pArray[i - 1].Stiffing = true;
                pArray[i].Stiffing = false;
                pArray[i - 1].Velocity = pArray[i].Velocity.normalized * m_fStiffIntersectSpeed;
            }
        }
    }

    /// <summary>
    /// Applies only when the direction changes at the hit, meaning the incoming and outgoing
    /// velocities are not collinear. A point is built m_fStiffRadius before the hit against the
    /// incoming direction: hit (10,0), incoming (1,0), radius 0.5 gives (9.5,0). iIndex = i inserts
    /// it before the hit, and the caller retypes it as Stiff.
    /// </summary>
    private NCrossPoint AddBounceStiffPoint(int i, ref NCrossPoint[] pArray, ref int iIndex)
    {
        NCrossPoint pCrossPoint = new NCrossPoint();

        if ((i - 1) >= 0 &&
            !pArray[i - 1].Velocity.Collineation(pArray[i].Velocity))
        {
            pCrossPoint.Type                = ECrossPointType.ECPT_Diff;
            pCrossPoint.Radius              = pArray[i].Radius;
            pCrossPoint.Point               = pArray[i].Point - pArray[i - 1].Velocity.normalized * m_fStiffRadius;
            pCrossPoint.LastPoint           = pArray[i - 1].Point;
            pCrossPoint.ActualPoint         = pCrossPoint.Point;
            pCrossPoint.Owner               = pArray[i].Owner;
            pCrossPoint.NDir                = pArray[i].NDir;
            pCrossPoint.Distance            = pArray[i].Distance - m_fStiffRadius;
            pCrossPoint.Stiffing            = true;
            pCrossPoint.Velocity = pArray[i - 1].Velocity.normalized * m_fStiffBounceSpeed;

            pArray[i].LastPoint             = pCrossPoint.Point;
            pArray[i].Distance              = m_fStiffRadius;
            pArray[i].Stiffing              = false;

            iIndex = i;
        }
        else
        {
            iIndex = -1;
        }

        return pCrossPoint;
    }

    private void CalculateProp(NActorProp pActorProp, ref Vector2 vVelocity, ref NCrossPoint pCrossPoint)
    {
        // Sets the prop's Valid flag during simulation, before playback reaches it.
        pActorProp.Valid = true;
        PreModifyCrossPoint(pActorProp.BuffInfos, ref vVelocity, ref pCrossPoint);
    }

    /// <summary>
    /// Ring buffs apply only when the ring's source side matches the selected group: the same side
    /// for ESG_Same, the other side otherwise.
    /// </summary>
    private void CalculateRing(NActorRing pActorRing, ref Vector2 vVelocity, ref NCrossPoint pCrossPoint)
    {
        if (pActorRing.RingInfo.ESelectGroup == ESelectGroup.ESG_Same)
        {
            if (pActorRing.From.ActorSide == m_pOwner.ActorSide)
            {
                PreModifyCrossPoint(pActorRing.BuffInfos, ref vVelocity, ref pCrossPoint);
            }
        }
        else
        {
            if (pActorRing.From.ActorSide != m_pOwner.ActorSide)
            {
                PreModifyCrossPoint(pActorRing.BuffInfos, ref vVelocity, ref pCrossPoint);
            }
        }
    }

    /// <summary>
    /// Only speed buffs act, and they apply in order. A positive Param1 restarts from full m_fSpeed
    /// along the current direction. Zero or negative Param1 modifies the current velocity. Each
    /// result is also stored on the cross point.
    /// </summary>
    private void PreModifyCrossPoint(NBuffInfo[] pBuffInfos, ref Vector2 vVelocity, ref NCrossPoint pCrossPoint)
    {
        for (int i = 0; i < pBuffInfos.Length; ++i)
        {
            switch (pBuffInfos[i].Type)
            {
                case EBuffType.EBT_ModifySpeed:
                case EBuffType.EBT_ModifySpeed2:
                    {
                        if (pBuffInfos[i].Param1 > 0)
                        {
                            Vector2 vBaseVelocity = vVelocity.normalized * m_fSpeed;
                            vVelocity = NBuffObj.CalcModifySpeed(vBaseVelocity, pBuffInfos[i].Param1);
                        }
                        else
                        {
                            vVelocity = NBuffObj.CalcModifySpeed(vVelocity, pBuffInfos[i].Param1);
                        }
                        pCrossPoint.Velocity = vVelocity;
                        break;
                    }
            }
        }
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();

        if (m_pCrossPoints == null)
        {
            return;
        }

        // A guide may hold the run in place. It gets the full playback state and can pause before
        // any movement this frame.
        if (m_pOwner.ActorGuide != null && m_pOwner.CurState == EActorState.EAS_Run)
        {
            if (m_pOwner.ActorGuide.IsMovePause(m_pOwner.MoveType, m_iCrossPointIndex, m_pCrossPoints, m_vNextPos, m_vVelocity, m_fFriction))
            {
                return;
            }
        }

        switch (m_pOwner.CurState)
        {
            case EActorState.EAS_Run:
                if (m_iCrossPointIndex >= m_pCrossPoints.Length)
                {
                    FinishCP();
                    return;
                }

                // The object moves to the position computed last frame, or set by Run, before the
                // next step is derived.
                transform.position = m_vNextPos.ToV3();

                if (m_vVelocity.sqrMagnitude < NConstValue.MinE)
                {
                    FinishCP();
                    return;
                }

                // 计算下一个位置
                Vector2 vCurPos = m_vNextPos;
                m_vNextPos = vCurPos + m_vVelocity * Time.fixedDeltaTime;
                m_vVelocity -= m_vVelocity * m_fFriction * Time.fixedDeltaTime;

                // 判断是否越过下一个碰撞点
                if (NCrossPoint.BeyondCrossPoint(vCurPos, m_vNextPos, m_pCrossPoints[m_iCrossPointIndex]))
                {
                    m_bWillBeyondCP = true;

                    // 设置碰撞位置到碰撞点
                    NCrossPoint pWillBeyondCP = m_pCrossPoints[m_iCrossPointIndex];
                    // The next position is placed just past the crossed point, by MinE along its
                    // stored velocity, so the next crossing test starts beyond it.
                    m_vNextPos = pWillBeyondCP.Point + pWillBeyondCP.Velocity.normalized * NConstValue.MinE;
                    m_vDir = m_vVelocity.normalized;

                    bool bChangeDir = true;

                    // CPDiff also receives whether more points follow. CPScene receives whether
                    // this is the last point before the end.
                    switch (pWillBeyondCP.Type)
                    {
                        case ECrossPointType.ECPT_Start:

                            break;
                        case ECrossPointType.ECPT_Same:
                            {
                                if (pWillBeyondCP.Owner != null)
                                {
                                    CPSame(pWillBeyondCP.Owner);
                                }
                                else
                                {
                                    NDebug.LogWarning("{0} {1} pWillBeyondCP.Owner is null!", this, m_iCrossPointIndex);
                                }
                                break;
                            }
                        case ECrossPointType.ECPT_Diff:
                            {
                                if (pWillBeyondCP.Owner != null)
                                {
                                    if (NGlobal.MPhase.ActiveBoss != null && pWillBeyondCP.WeakPoint)
                                    {
                                        NGlobal.MPhase.ActiveBoss.WeakNow(pWillBeyondCP.Point);
                                    }
                                    bChangeDir = CPDiff(pWillBeyondCP.Owner, m_iCrossPointIndex + 1 < m_pCrossPoints.Length, m_vDir, pWillBeyondCP.WeakPoint);
                                }
                                else
                                {
                                    NDebug.LogWarning("{0} {1} pWillBeyondCP.Owner is null!", this, m_iCrossPointIndex);
                                }
                                break;
                            }
                        case ECrossPointType.ECPT_Prop:
                            CPProp(pWillBeyondCP.Owner);
                            break;
                        case ECrossPointType.ECPT_Ring:
                            CPRing(pWillBeyondCP.Owner);
                            break;
                        case ECrossPointType.ECPT_Scene:
                            CPScene(pWillBeyondCP.Owner, pWillBeyondCP.ActualPoint, m_vDir, m_iCrossPointIndex + 2 == m_pCrossPoints.Length);
                            break;
                        case ECrossPointType.ECPT_End:
                            bChangeDir = false;
                            // Returns before the index advance at the bottom of this frame.
                            return;
                    }

                    // changeDir 可能会修改m_vVelocity
                    m_vVelocity = m_pCrossPoints[m_iCrossPointIndex].Velocity;

                    if (bChangeDir)
                    {
                        CDChangeDir(m_vVelocity.normalized);
                    }
                }
                break;
            case EActorState.EAS_Stand:

                break;
        }

        // Friction stays zero from a stiffing point to the next one, so that segment runs at
        // constant speed.
        if (m_bWillBeyondCP)
        {
            if (m_pCrossPoints[m_iCrossPointIndex].Stiffing)
            {
                m_fFriction = 0;
            }
            else
            {
                m_fFriction = m_fOrigFriction;
            }
            ++m_iCrossPointIndex;
            m_bWillBeyondCP = false;
        }
    }
}
