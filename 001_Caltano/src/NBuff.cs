/*
 * Runs a buff attached to a target actor. Init sets size, audio and effects, plays the born and
 * live UI effects, sets up action info and fires the buff's actions once at its current position.
 * While active, FixedUpdate keeps the buff on its target and adds up elapsed time. When it ends,
 * ActionDie stops the born, live and immune effects before the base teardown, and BakedObjDie
 * stops the die effect only after the base coroutine has finished.
 */
using UnityEngine;
using System.Collections.Generic;

public sealed class NBuff : NActionObj
{
    private NBuffInfo m_pBuffInfo;
    /// <summary>
    /// Handles to effects started by OnBorn, OnLive, OnDie and OnBuffType; each stays null until
    /// its effect is played, and ActionDie or BakedObjDie stops it.
    /// </summary>
    private NEffectAssemble m_pBornUIEA;
    private NEffectAssemble m_pLiveUIEA;
    private NEffectAssemble m_pDieUIEA;
    private NEffectAssemble m_pImmuneEA;

    public NBuffInfo BuffInfo
    {
        get { return m_pBuffInfo; }
    }

    public override void Init(int iFSkillID, NActor pFrom, NActor pTo, NActor[] pActors
        , Vector2 vDir, NDataElement pInfo)
    {
        base.Init(iFSkillID, pFrom, pTo, pActors, vDir, pInfo);

        // A buff with no target falls back to EST_1 rather than reading a size from a null actor.
        m_eSizeType = m_pTo == null ? ESizeType.EST_1 : m_pTo.SizeType;

        // pInfo must be an NBuffInfo, because the lines below dereference the result of this cast.
        m_pBuffInfo = pInfo as NBuffInfo;

        InitAudio(m_pBuffInfo.Audio);
        InitEffect(m_pBuffInfo.Effect);

        // Born and live effects both start in the same Init call, one right after the other.
        OnBorn();
        OnLive();

        InitActionInfo(m_pBuffInfo.ActionIDs, m_pBuffInfo.NewActionIDs);
        // These flags let FixedUpdate start following the target and counting time.
        m_bActionStart = true;
        m_bActionEnd = false;

        // OnAction runs only here, once per Init; FixedUpdate never repeats it.
        OnAction();
    }

    //当buff自己关闭的时候，调用此函数来关闭
    public void BuffEnd()
    {
        ActionEnd(true);
    }

    /// <summary>
    /// Only the four immune types play an effect; any other type leaves m_pImmuneEA as it is.
    /// </summary>
    public void OnBuffType(EBuffType eBuffType)
    {
        switch (eBuffType)
        {
            case EBuffType.EBT_Immune:
            case EBuffType.EBT_ImmuneTag:
            case EBuffType.EBT_Immune2:
            case EBuffType.EBT_Immune3:
                m_pImmuneEA = PlayEffect(NConstValue.OnImmune);
                break;
            default:
                break;
        }
    }


    protected override void OnBorn()
    {
        base.OnBorn();
        m_pBornUIEA = PlayEffect(NConstValue.OnBornUI);
    }

    protected override void OnLive()
    {
        base.OnLive();
        m_pLiveUIEA = PlayEffect(NConstValue.OnLiveUI);
    }

    protected override void OnDie()
    {
        base.OnDie();
        m_pDieUIEA = PlayEffect(NConstValue.OnDieUI);
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();

        // Nothing is tracked before Init sets the start flag or after the action has ended.
        if (m_bActionStart == false
            || m_bActionEnd == true)
            return;

        if (this.m_pTo != null)
        {
            this.transform.position = this.m_pTo.transform.position;
        }

        // Inside FixedUpdate, Unity's Time.deltaTime returns the fixed timestep, so this counts
        // physics steps.
        m_fElapsedTime += Time.deltaTime;
    }

    protected override void ActionDie()
    {
        if (m_pBornUIEA != null)
        {
            NGlobal.MEffect.StopEffect(m_pBornUIEA, false);
        }
        if (m_pLiveUIEA != null)
        {
            NGlobal.MEffect.StopEffect(m_pLiveUIEA, false);
        }
        if (m_pImmuneEA != null)
        {
            NGlobal.MEffect.StopEffect(m_pImmuneEA, false);
        }

        // The effects are stopped first, while this object's handles are still set, and then the
        // base teardown runs.
        base.ActionDie();
    }

    protected override System.Collections.IEnumerator BakedObjDie()
    {
        // The die effect stays visible until the base die coroutine completes.
        yield return StartCoroutine(base.BakedObjDie());
        if (m_pDieUIEA != null)
        {
            NGlobal.MEffect.StopEffect(m_pDieUIEA, false);
        }
    }

    private void OnAction()
    {
        // Each entry is dispatched with the skill ID, the buff's current position and m_pFrom as
        // the source.
        foreach (var item in m_pFSkillInfoDict)
        {
            NGlobal.MAction.OnActions(m_iFSkillID
                    , this.transform.position
                    , m_pFrom
                    , item.Key
                    , item.Value
                    );
        }
    }
}
