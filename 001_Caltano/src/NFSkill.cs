/*
 * Runs one configured skill cast for an actor. Init copies the NFSkillInfo settings into fields
 * and builds reusable iTween parameter tables. The Action coroutine then refreshes the actor
 * group, lets the static FilterActor helpers choose the candidate list and the target, and derives
 * a facing direction from that target. It then turns and animates the model, plays the effect and
 * audio, and can run a forward/stay/backward root-motion dash as a chain of coroutines. Finally it
 * hands everything to NGlobal.MAction.OnActions. The per-cast fields m_pTo, m_fDistance, m_pActors
 * and m_vDir are written early in Action and read by the later steps, so Init must run before any
 * Action.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public sealed class NFSkill : NSkill
{
    private string          m_sEffect           = string.Empty;
    private string          m_sAudio            = string.Empty;
    private bool            m_bRootMotion       = false;
    /// <summary>
    /// Set in Init by casting the data element; every later step reads the skill configuration from
    /// here.
    /// </summary>
    private NFSkillInfo     m_pFSkillInfo       = null;
    /// <summary>
    /// Captured from OrigQuat in Init and used as the target of the delayed turn-back tween for
    /// non-hero casters.
    /// </summary>
    private Vector3         m_vRot              = Vector3.zero;
    private Vector2         m_vDir              = Vector2.zero;
    /// <summary>
    /// EAS_Max acts as "no animation configured", which makes Action fall back to Idle.
    /// </summary>
    private EAnimState      m_eAnimState        = EAnimState.EAS_Max;
    private float           m_fDuration         = 0f;
    private float           m_fDelayTime        = 0f;
    private NActionInfo[]   m_pActionInfos      = null;
    /// <summary>
    /// These tables are built once in Init and reused on every cast; only their position or
    /// rotation entries are overwritten per cast.
    /// </summary>
    private Hashtable       m_pTurnForward      = null;
    private Hashtable       m_pTurnBackward     = null;
    private Hashtable       m_pRMForward        = null;
    private Hashtable       m_pRMStay           = null;
    private Hashtable       m_pRMBackward       = null;
    /// <summary>
    /// Per-cast results of FilterActor and SelectDir, cleared by ResetFSkill at the start of each
    /// Action.
    /// </summary>
    private NActor          m_pTo               = null;
    private NActor[]        m_pActors           = null;
    private float           m_fDistance         = 0f;

    public Vector3 Rot { get { return m_vRot; } set { m_vRot = value; } }
    public float DelayTime { get { return m_fDelayTime; } }
    public float Duration { get { return m_fDuration; } }
    public NFSkillInfo FSkillInfo { get { return m_pFSkillInfo; } }
    public NActionInfo[] ActionInfos { get { return m_pActionInfos; } }
    public string Effect { get { return m_sEffect; } }
    public string Audio { get { return m_sAudio; } }

    public override void Init(NActor pFrom, int iID, NDataElement pInfo, float fCD, int iLevel)
    {
        base.Init(pFrom, iID, pInfo, fCD, iLevel);
        // Init requires pInfo to be an NFSkillInfo: the `as` cast yields null otherwise, and the
        // next line dereferences it.
        m_pFSkillInfo = pInfo as NFSkillInfo;
        m_bRootMotion = m_pFSkillInfo.RootMotion;
        m_sEffect = m_pFSkillInfo.Effect;
        m_sAudio = m_pFSkillInfo.Audio;
       
        if (!string.IsNullOrEmpty(m_pFSkillInfo.Anim))
        {
            // The Anim text must exactly match an EAnimState member name, or Enum.Parse throws.
            m_eAnimState = (EAnimState)System.Enum.Parse(typeof(EAnimState), m_pFSkillInfo.Anim);
        }
        else
        {
            m_eAnimState = EAnimState.EAS_Max;
        }
       
        m_pActionInfos = NSkill.String2NActionInfos(m_pFSkillInfo.ActionInfo);
        m_vRot = m_pFrom.OrigQuat.eulerAngles;
        m_fDelayTime = m_pFSkillInfo.DelayTime;
        m_fDuration = m_pFSkillInfo.Duration;

        m_pTurnForward = new Hashtable();
        m_pTurnForward.Add("rotate", Vector3.zero);
        // The "rotation" entry is filled in by Turn2Target just before each use; islocal makes
        // iTween rotate in local space.
        m_pTurnForward.Add("time", NGlobal.ParameterInfo.DirRotateTime);
        m_pTurnForward.Add("islocal", true);

        m_pTurnBackward = new Hashtable();
        m_pTurnBackward.Add("rotate", Vector3.zero);
        // The turn back starts only after the forward turn and the skill duration have passed. For
        // example, a DirRotateTime of 0.2 and a Duration of 1.0 start it 1.2 s after the call.
        m_pTurnBackward.Add("delay", NGlobal.ParameterInfo.DirRotateTime + m_fDuration);
        m_pTurnBackward.Add("time", NGlobal.ParameterInfo.DirRotateTime);
        m_pTurnBackward.Add("islocal", true);

        // The root-motion tables exist only when RootMotion is set, and they are only read inside
        // the m_bRootMotion branch of Action and the coroutines started from it.
        if (m_bRootMotion)
        {
            m_pRMForward = new Hashtable();
            m_pRMForward.Add("position", Vector3.zero);
            m_pRMForward.Add("delay", m_pFSkillInfo.RootMotionDelay);
            m_pRMForward.Add("time", m_pFSkillInfo.RootMotionForwardTime);
            m_pRMForward.Add("easeType", iTween.EaseType.easeInOutCubic);

            m_pRMStay = new Hashtable();
            m_pRMStay.Add("position", Vector3.zero);
            m_pRMStay.Add("time", m_pFSkillInfo.RootMotionStay);

            m_pRMBackward = new Hashtable();
            m_pRMBackward.Add("position", Vector3.zero);
            m_pRMBackward.Add("time", m_pFSkillInfo.RootMotionBackwardTime);
            m_pRMBackward.Add("easeType", iTween.EaseType.easeInOutCubic);
        }
    }

    /// <summary>
    /// Must be run as a coroutine. fWaitTime delays the whole cast; pTo is used as the target by
    /// the CollideSelect mode and overrides the chosen target before OnActions.
    /// </summary>
    public IEnumerator Action(Vector3 vStart, float fWaitTime, NActor pTo = null, params object[] pParams)
    {
        yield return new WaitForSeconds(fWaitTime);

        // Some selectors leave pTo untouched when they find no candidate, so clearing here keeps a
        // previous cast's target from leaking into this one.
        ResetFSkill();
        // The group is refreshed before SelectGroup reads ActorList inside FilterActor.
        SelectActor();
        FilterActor(m_pFSkillInfo, vStart, m_pFrom, pTo, ref m_pTo, ref m_fDistance, ref m_pActors);
        // The direction depends on the m_pTo that FilterActor has just chosen, so these two calls
        // must stay in this order.
        m_vDir = SelectDir(m_pFSkillInfo, vStart, m_pFrom, m_pTo);

        Turn2Target();

		// A configured animation is always forced; without one, the caster is only reset to Idle
		// when it is not already idle.
		if (m_pFrom.m_pAnimController != null)
		{
			if (m_eAnimState != EAnimState.EAS_Max)
			{
                m_pFrom.m_pAnimController.SetState(m_eAnimState, true);
			}
			else if (m_pFrom.m_pAnimController.CurAnimState != EAnimState.EAS_Idle)
			{
                m_pFrom.m_pAnimController.SetState(EAnimState.EAS_Idle, true);
			}
		}
        PlayEffect(m_pFSkillInfo.Effect, m_pFrom.ModelGO.transform, m_vDir);
        PlayAudio(m_pFSkillInfo.Audio);

        if (m_bRootMotion && m_pTo != null && m_pFrom != null)
        {
            // The dash length is the gap between the two bodies. For example, a distance of 5 with
            // radii 0.5 and 1 gives 3.5; no dash happens when the bodies already touch or overlap.
            float fRootMotion = m_fDistance - m_pFrom.Radius - m_pTo.Radius;
            if (fRootMotion > 0f)
            {
                // OrigPos serves as both the dash start here and the return point in
                // CompleteRMStay.
                m_pFrom.ResetOrigPos();
                // The 2D direction maps x to world x and y to world z, with no vertical movement.
                Vector3 vPos = m_pFrom.OrigPos + new Vector3(m_vDir.x * fRootMotion, 0, m_vDir.y * fRootMotion);
                m_pRMForward["position"] = vPos;
                // The tween moves this component's gameObject, not ModelGO.
                iTween.MoveTo(gameObject, m_pRMForward);
                // CompleteRMForward waits the same delay plus forward time as the yield below, so
                // the stay and backward phases run while Action continues to OnActions as the
                // forward move ends.
                StartCoroutine(CompleteRMForward());
                yield return new WaitForSeconds(m_pFSkillInfo.RootMotionDelay + m_pFSkillInfo.RootMotionForwardTime);
            }
        }

        if (pTo != null)
        {
            // A caller-supplied target wins for the actions, even though the direction and the
            // dash used the filtered target.
            m_pTo = pTo;
        }
        // m_pActors stays null when SelectGroup matches none of its cases, and then no actions are
        // fired.
        if (m_pActors != null)
        {
            NGlobal.MAction.OnActions(m_iID, m_pFrom.transform.position, m_pFrom, m_pTo, m_pActors, m_vDir, m_pActionInfos, pParams);
        }
    }

    IEnumerator CompleteRMForward()
    {
        yield return new WaitForSeconds(m_pFSkillInfo.RootMotionDelay + m_pFSkillInfo.RootMotionForwardTime);
        // Tweening to the current position holds the actor in place for RootMotionStay seconds.
        m_pRMStay["position"] = transform.position;
        iTween.MoveTo(gameObject, m_pRMStay);
        StartCoroutine(CompleteRMStay());
    }

    IEnumerator CompleteRMStay()
    {
        yield return new WaitForSeconds(m_pFSkillInfo.RootMotionStay);
        // The return tween runs in every case; the extra 180° model spin over 0.5 s runs only when
        // RootMotionBackWard is set.
        m_pRMBackward["position"] = m_pFrom.OrigPos;
        iTween.MoveTo(gameObject, m_pRMBackward);

        if (m_pFSkillInfo.RootMotionBackWard)
        {
            iTween.RotateAdd(m_pFrom.ModelGO, new Vector3(0, 180f, 0), 0.5f);
        }
    }

    private void ResetFSkill()
    {
        m_vDir = Vector2.zero;
        m_pTo = null;
        m_pActors = null;
        m_fDistance = 0f;
    }

    private void Turn2Target()
    {
        Vector2 vDir = Vector2.zero;

        // Charm and taunt override FaceDirType and force facing along the selection direction,
        // unless the skill lists that buff type as ignored.
        bool bCharm = !m_pFSkillInfo.IgnoreBuffTypes.Contains((int)EBuffType.Charm) && m_pFrom.Charm;
        bool bTaunt = !m_pFSkillInfo.IgnoreBuffTypes.Contains((int)EBuffType.Taunt) && m_pFrom.Taunt;
        if (bCharm || bTaunt)
        {
            vDir = m_vDir;
        }
        else
        {
            switch (m_pFSkillInfo.FaceDirType)
            {
                // Default leaves vDir at zero, which routes to the instant snap in the else branch
                // below.
                case EFaceDirType.EFDT_Default:
                {
                }
                break;
                case EFaceDirType.EFDT_FSkill:
                {
                    vDir = m_vDir;
                }
                break;
                case EFaceDirType.EFDT_Custom:
                {
                    vDir = new Vector2(m_pFSkillInfo.FaceDir[0], m_pFSkillInfo.FaceDir[1]);
                }
                break;
            }
        }

        if (vDir != Vector2.zero)
        {
            vDir.Normalize();

            // All running tweens on the model are destroyed so an earlier turn cannot fight the
            // new one. The loop walks backward over the fetched array.
            iTween[] pTweens = m_pFrom.ModelGO.GetComponents<iTween>();
            for (int i = pTweens.Length - 1; i >= 0; i--)
            {
                DestroyImmediate(pTweens[i]);
            }
            m_pTurnForward["rotation"] = Quaternion.LookRotation(vDir.ToV3(0f)).eulerAngles;
            iTween.RotateTo(m_pFrom.ModelGO, m_pTurnForward);

            // Heroes keep the new facing. Other casters turn back to m_vRot after the skill,
            // unless they are taunted, in which case neither the turn back nor the Dir update
            // happens.
            if (m_pFrom.m_eType != EActorType.EAT_Hero)
            {
                if (!m_pFrom.Taunt)
                {
                    m_pTurnBackward["rotation"] = m_vRot;
                    iTween.RotateTo(m_pFrom.ModelGO, m_pTurnBackward);
                    m_pFrom.Dir = vDir;
                }
            }
            else
            {
                m_pFrom.Dir = vDir;
            }
        }
        else
        {
            // With no tweened direction, the model snaps instantly to m_vDir and Dir follows it.
            m_pFrom.ModelGO.transform.localRotation = Quaternion.LookRotation(m_vDir.ToV3(0f));
            m_pFrom.Dir = m_vDir;
        }
    }
    /// <summary>
    /// Returns a unit 2D direction, preferring the line from vStart to the target.
    /// </summary>
    public static Vector2 SelectDir(NFSkillInfo pFSkillInfo, Vector3 vStart, NActor pFrom, NActor pTo)
    {
        Vector2 vDir = Vector2.zero;
        if (pTo != null)
        {
            vDir = (pTo.transform.position - vStart).ToV2();
        }
        else
        {
            // The random value is expected in [0,1). For example, 0.6 with three configured
            // directions gives index 1.
            int iIndex = (int)(NGlobal.CustomRandom.FSkillDirRnd * pFSkillInfo.FSkillDirs.Length);
            float[] fDir = pFSkillInfo.FSkillDirs[iIndex];
            vDir = new Vector2(fDir[0], fDir[1]);

            // RelativeRotate mirrors the configured direction for the defending side.
            if (pFrom.ActorSide == EActorSide.EAS_Defence && pFSkillInfo.RelativeRotate)
            {
                vDir = -vDir;
            }
        }

        // A zero result falls back to the caster's current Dir before normalizing.
        if (vDir.NEquals(Vector2.zero))
        {
            vDir = pFrom.Dir;
        }

        vDir.Normalize();

        return vDir;
    }
    /// <summary>
    /// Fills pActors with the candidate list and pTo and fDistance with the chosen target, all
    /// through ref parameters. A SelectMode not listed below leaves pTo as the caller passed it.
    /// </summary>
    public static void FilterActor(NFSkillInfo pFSkillInfo, Vector3 vStart, NActor pFrom, NActor pSrcTo, ref NActor pTo, ref float fDistance, ref NActor[] pActors)
    {
        ESelectGroup eSelectGroup = pFSkillInfo.SelectGroup;
        bool bCharm = false;
        if (!pFSkillInfo.IgnoreBuffTypes.Contains((int)EBuffType.Charm) && pFrom.Charm)
        {
            bCharm = true;
            //反转释放目标
            if (eSelectGroup == ESelectGroup.ESG_Same)
            {
                eSelectGroup = ESelectGroup.ESG_Diff;
            }
            else if (eSelectGroup == ESelectGroup.ESG_Diff)
            {
                eSelectGroup = ESelectGroup.ESG_Same;
            }
        }

        // Only Same and Diff are swapped by charm; None and Scene groups pass through unchanged.
        pActors = SelectGroup(pFrom.ActorSide, eSelectGroup);

        switch (pFSkillInfo.SelectMask)
        {
            case ESelectMask.ESM_ExcludeSelf:
            {
                pActors = pActors.Where(actor => actor != pFrom).ToArray();
            }
            break;
            case ESelectMask.ESM_OnlySelf:
            {
                NActor[] pActorScenes = NGlobal.BFBake.m_pActorScenes;
                // OnlySelf replaces the list with the caster plus the first four entries of
                // m_pActorScenes, so that array needs at least four entries.
                pActors = new NActor[] { pFrom, pActorScenes[0], pActorScenes[1], pActorScenes[2], pActorScenes[3] };
            }
            break;
        }

        bool bTaunt = !pFSkillInfo.IgnoreBuffTypes.Contains((int)EBuffType.Taunt) && pFrom.Taunt;
        // Taunt targets the TauntActor whatever the SelectMode, but only when the skill uses a
        // SelectMask.
        if (bTaunt && pFSkillInfo.SelectMask != ESelectMask.ESM_None)
        {
            SelectTauntActor(vStart, pFrom, ref pTo, ref fDistance);
        }
        else
        {
            switch (pFSkillInfo.SelectMode)
            {
                case ESelectMode.ESM_Nearest:
                {
                    SelectNearestActor(vStart, pFrom, pActors, ref pTo, ref fDistance);
                }
                break;
                case ESelectMode.ESM_Farthest:
                {
                    SelectFarthestActor(vStart, pFrom, pActors, ref pTo, ref fDistance);
                }
                break;
                case ESelectMode.ESM_HPLowest:
                {
                    SelectHPLowestActor(vStart, pFrom, pActors, ref pTo, ref fDistance);
                }
                break;
                case ESelectMode.ESM_Self:
                {
                    SelectSelfActor(vStart, pFrom, ref pTo, ref fDistance);
                }
                break;
                case ESelectMode.ESM_RandomActor:
                {
                    SelectRandomActor(vStart, pFrom, ref pActors, ref pTo, ref fDistance);
                }
                break;
                case ESelectMode.ESM_RandomScene:
                {
                    SelectRandomScene(vStart, ref pTo, ref fDistance);
                }
                break;
                case ESelectMode.ESM_CollideSelect:
                    {
                        // CollideSelect takes the caller's target as is and leaves fDistance
                        // unchanged.
                        pTo = pSrcTo;
                        break;
                    }
            }
        }

        // A charmed caster is removed from the candidates so its own actions cannot hit itself.
        if (bCharm && pFSkillInfo.SelectMask != ESelectMask.ESM_None)
        {
            pActors = pActors.Where(actor => actor != pFrom).ToArray();
        }
    }

    /// <summary>
    /// None returns every living actor. Same and Diff return living heroes, monsters and summons on
    /// the matching side, plus living scene actors. Scene returns scene actors without a dead
    /// check.
    /// </summary>
    public static NActor[] SelectGroup(EActorSide eOwnerSide, ESelectGroup eSelectGroup)
    {
        NActor[] pActors = null;
        switch (eSelectGroup)
        {
            case ESelectGroup.ESG_None:
                {
                    pActors = NGlobal.MPhase.ActorGroup.ActorList.Where(actor => actor.CurState != EActorState.EAS_Dead).ToArray();
                }
                break;
            case ESelectGroup.ESG_Same:
                {
                    pActors = NGlobal.MPhase.ActorGroup.ActorList.Where(actor => (((actor.m_eType == EActorType.EAT_Hero || actor.m_eType == EActorType.EAT_Monster || actor.m_eType == EActorType.EAT_Summon) && actor.ActorSide == eOwnerSide) || actor.m_eType == EActorType.EAT_Scene) && actor.CurState != EActorState.EAS_Dead).ToArray();
                }
                break;
            case ESelectGroup.ESG_Diff:
                {
                    pActors = NGlobal.MPhase.ActorGroup.ActorList.Where(actor => (((actor.m_eType == EActorType.EAT_Hero || actor.m_eType == EActorType.EAT_Monster || actor.m_eType == EActorType.EAT_Summon) && actor.ActorSide != eOwnerSide) || actor.m_eType == EActorType.EAT_Scene) && actor.CurState != EActorState.EAS_Dead).ToArray();
                }
                break;
            case ESelectGroup.ESG_Scene:
                {
                    pActors = NGlobal.MPhase.ActorGroup.ActorList.Where(actor => actor.m_eType == EActorType.EAT_Scene).ToArray();
                }
                break;
        }
        return pActors;
    }
    /// <summary>
    /// Requires TauntActor to be set; fDistance is measured from vStart.
    /// </summary>
    public static void SelectTauntActor(Vector3 vStart, NActor pFrom, ref NActor pTo, ref float fDistance)
    {
        pTo = pFrom.TauntActor;
        fDistance = (vStart - pTo.transform.position).magnitude;
    }
    /// <summary>
    /// Picks the first boss in list order, not the nearest, and clears pTo and fDistance when there
    /// is none.
    /// </summary>
    public static void SelectBoss(Vector3 vStart, NActor[] pActors, ref NActor pTo, ref float fDistance)
    {
        var boss = pActors
            .Where(actor => actor.m_eType == EActorType.EAT_Monster && (actor as NActorMonster).SysMonsterInfo.Type == EMonsterType.EMT_Boss)
            .Select(actor => new { actor = actor, dis = (vStart - actor.transform.position).magnitude })
            .Select(a => new { dis = a.dis, a = a.actor });
        if (boss.Count() != 0)
        {
            var a = boss.ElementAt(0);
            pTo = a.a;
            fDistance = a.dis;
        }
        else
        {
            pTo = null;
            fDistance = 0f;
        }
    }
    public static void SelectNearestActor(Vector3 vStart, NActor pFrom, NActor[] pActors, ref NActor pTo, ref float fDistance)
    {
        SelectActorByDistance(true, vStart, pFrom, pActors, ref pTo, ref fDistance);
    }
    public static void SelectFarthestActor(Vector3 vStart, NActor pFrom, NActor[] pActors, ref NActor pTo, ref float fDistance)
    {
        SelectActorByDistance(false, vStart, pFrom, pActors, ref pTo, ref fDistance);
    }

    /// <summary>
    /// Scene actors are skipped and the caster is not removed. OrderBy is stable, so equal HP keeps
    /// list order, and an empty list leaves pTo and fDistance unchanged.
    /// </summary>
    public static void SelectHPLowestActor(Vector3 vStart, NActor pFrom, NActor[] pActors, ref NActor pTo, ref float fDistance)
    {
        NActor[] pActorsFilter = FilterActorBarrier(pActors);
        var hpList = pActorsFilter
            .Where(actor => actor.m_eType != EActorType.EAT_Scene)
            .Select(actor => new { actor = actor, hp = actor.HP })
            .OrderBy(a => a.hp)
            .Select(a => new { dis = (vStart - a.actor.transform.position).magnitude, a = a.actor });
        if (hpList.Count() != 0)
        {
            var a = hpList.ElementAt(0);
            pTo = a.a;
            fDistance = a.dis;
        }
    }

    public static void SelectSelfActor(Vector3 vStart, NActor pFrom, ref NActor pTo, ref float fDistance)
    {
        // The distance is from vStart to the caster itself, so it can be nonzero when the cast
        // starts elsewhere.
        pTo = pFrom;
        fDistance = (vStart - pTo.transform.position).magnitude;
    }

    public static void SelectRandomActor(Vector3 vStart, NActor pFrom, ref NActor[] pActors, ref NActor pTo, ref float fDistance)
    {
        // Valid targets are non-caster heroes, summons and non-barrier monsters.
        NActor[] pValidActors = pActors.Where(actor => actor != pFrom && (actor.m_eType == EActorType.EAT_Hero || (actor.m_eType == EActorType.EAT_Monster && (actor as NActorMonster).SysMonsterInfo.Type != EMonsterType.EMT_Barrier) || actor.m_eType == EActorType.EAT_Summon)).ToArray();
        if (pValidActors.Length == 0)
        {
            // With no valid target, the scene actors become both the pick pool and the returned
            // candidate list passed to OnActions.
            NActor[] pActorScenes = NGlobal.BFBake.m_pActorScenes;
            pValidActors = pActorScenes;
            pActors = pValidActors;
        }

        // The index uses the same scaling as SelectDir, e.g. a value of 0.5 over four actors picks
        // index 2.
        int iIndex = (int)(NGlobal.CustomRandom.SelectActorRnd * pValidActors.Length);
        pTo = pValidActors[iIndex];
        fDistance = (vStart - pTo.transform.position).magnitude;
    }

    public static void SelectRandomScene(Vector3 vStart, ref NActor pTo, ref float fDistance)
    {
        NActor[] pActorScenes = NGlobal.BFBake.m_pActorScenes;
        int iIndex = (int)(NGlobal.CustomRandom.SelectActorRnd * pActorScenes.Length);
        pTo = pActorScenes[iIndex];
        fDistance = (vStart - pTo.transform.position).magnitude;
    }

    /// <summary>
    /// Rebuilds the shared actor group so later selection sees current actors and states.
    /// </summary>
    public static void SelectActor()
    {
        NGlobal.MPhase.ActorGroup.Refresh();
    }

    static NActor[] FilterActorBarrier(NActor[] pActors)
    {
        // Barrier monsters are removed. If that leaves nothing, the unfiltered list is returned
        // instead.
        NActor[] pActorsFilter = pActors.Where(actor => actor.m_eType != EActorType.EAT_Monster || (actor.m_eType == EActorType.EAT_Monster && (actor as NActorMonster).SysMonsterInfo.Type != EMonsterType.EMT_Barrier)).ToArray();
        //不提交龟壳会导致Select不到怪物(Boss有龟壳)
        if (pActorsFilter.Length == 0)
        {
            pActorsFilter = pActors;
        }

        return pActorsFilter;
    }
    /// <summary>
    /// Scene actors and the caster are excluded before the barrier filter. The straight-line
    /// distance from vStart is then sorted; for example, distances 4, 2 and 7 pick 2 when nearest
    /// and 7 when farthest. An empty result leaves pTo and fDistance unchanged.
    /// </summary>
    static void SelectActorByDistance(bool bNearest, Vector3 vStart, NActor pFrom, NActor[] pActors, ref NActor pTo, ref float fDistance)
    {
        NActor[] arActors = pActors.Where(actor => actor.m_eType != EActorType.EAT_Scene && actor != pFrom).ToArray();
        NActor[] pActorsFilter = FilterActorBarrier(arActors);
        if (bNearest)
        {
            var nearestList = pActorsFilter.Select(actor => new { actor = actor, dis = (vStart - actor.transform.position).magnitude })
                                .OrderBy(a => a.dis)
                                .Select(a => new { dis = a.dis, a = a.actor });

            if (nearestList.Count() != 0)
            {
                var a = nearestList.ElementAt(0);
                pTo = a.a;
                fDistance = a.dis;
            }
        }
        else
        {
            var farestList = pActorsFilter.Select(actor => new { actor = actor, dis = (vStart - actor.transform.position).magnitude })
                               .OrderByDescending(a => a.dis)
                               .Select(a => new { dis = a.dis, a = a.actor });

            if (farestList.Count() != 0)
            {
                var a = farestList.ElementAt(0);
                pTo = a.a;
                fDistance = a.dis;
            }
        }
    }
}
