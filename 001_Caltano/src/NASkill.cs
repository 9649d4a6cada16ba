/*
 * Runs one A-skill performance as up to four stages, keyed 1 to 4 in the assemble dictionary:
 * stand, first attack, attack and stop. Setting SADict records which stages exist and sums their
 * SkillCount values. BeginASkill resets the remaining count to that sum and plays the born effect.
 * Each Action method starts its stage's NFSkill coroutines one after another, then a wait
 * coroutine runs for the stage Duration and subtracts the stage's count. End then stops the
 * effects, raises DGEndASkill and calls CalculateTurn on the owner once the count is zero, or at
 * once when the stop stage asks for it.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public sealed class NASkill : NSkill
{
    public delegate void NoParaDelegate();

    /// <summary>
    /// Raised as the last step of EndASkill, after the stored effect assembles are stopped; nothing
    /// is raised while it is null.
    /// </summary>
    public NoParaDelegate DGEndASkill;

    const int m_iStateIndex = 4;

    NASkillInfo m_pASkillInfo;

    float m_fCD;

    NEffectAssemble m_pBornEA;
    NEffectAssemble m_pLiveEA;
    NEffectAssemble m_pDieEA;

    /// <summary>
    /// m_iSumSkillCount is the total for all present stages; m_iSkillCount is the remaining count,
    /// lowered by the stand, first-attack and stop waits and tested by End.
    /// </summary>
    int m_iSumSkillCount;
    int m_iSkillCount;

    bool m_bStandSkill;
    public bool StandSkill { get { return m_bStandSkill; } }
    bool m_bFirstAttackSkill;
    public bool FirstAttackSkill { get { return m_bFirstAttackSkill; } }
    bool m_bAttackSkill;
    public bool AttackSkill { get { return m_bAttackSkill; } }
    bool m_bStopSkill;
    public bool StopSkill { get { return m_bStopSkill; } }

    Dictionary<string, string> m_pEffectDict;

    List<NFSkill> m_pFSkillList = new List<NFSkill>();

    Dictionary<int, NSkillAssemble> m_pSADict = new Dictionary<int, NSkillAssemble>();

    public NASkillInfo ASkillInfo { get { return m_pASkillInfo; } }

    public Dictionary<int, NSkillAssemble> SADict
    {
        // Recomputes the stage flags and the total on every assignment. For example, a dictionary
        // with keys 1 and 4 whose SkillCount values are 2 and 1 gives StandSkill and StopSkill
        // true and a total of 3. Keys other than 1 to 4 are stored but add nothing to the count.
        set
        {
            m_pSADict = value;

            m_iSumSkillCount = 0;

            m_bStandSkill = m_pSADict.ContainsKey(1);
            if (m_bStandSkill)
            {
                m_iSumSkillCount += m_pSADict[1].SkillCount;
            }

            m_bFirstAttackSkill = m_pSADict.ContainsKey(2);
            if (m_bFirstAttackSkill)
            {
                m_iSumSkillCount += m_pSADict[2].SkillCount;
            }

            m_bAttackSkill = m_pSADict.ContainsKey(3);
            if (m_bAttackSkill)
            {
                m_iSumSkillCount += m_pSADict[3].SkillCount;
            }

            m_bStopSkill = m_pSADict.ContainsKey(4);
            if (m_bStopSkill)
            {
                m_iSumSkillCount += m_pSADict[4].SkillCount;
            }

            // The remaining count starts full, so End finishes nothing until the stages have
            // counted down.
            m_iSkillCount = m_iSumSkillCount;
        }
    }

    public List<NFSkill> FSkillList { get { return m_pFSkillList; } }

    public float CD
    {
        get { return m_fCD; }
        set { m_fCD = value; }
    }

    // 初始化
    public override void Init(NActor pFrom, int iID, NDataElement pInfo, float fCD = 0, int iLevel = 0)
    {
        base.Init(pFrom, iID, pInfo, fCD, iLevel);

        m_pASkillInfo = pInfo as NASkillInfo;

        m_fCD = fCD;

        // OnBorn, OnLive and OnDie look up effect names in this dictionary, so Init must run
        // before BeginASkill.
        m_pEffectDict = NGlobal.MEffect.EffectDict(m_pASkillInfo.Effect);
    }

    // 开始大招表演
    public void BeginASkill()
    {
        // Refills the remaining count so that each new performance counts down from the full
        // total.
        m_iSkillCount = m_iSumSkillCount;

        OnBorn();
    }

    public void ShowHint(bool bShow, NCrossPoint[] pCrossPoints)
    {
        if (bShow)
        {
            NGlobal.MUsefulObject.m_pHint.Show(m_pFrom, m_pASkillInfo, pCrossPoints);
        }
        else
        {
            NGlobal.MUsefulObject.m_pHint.Close();
        }
    }

    /// <summary>
    /// True only when there is exactly one range type; a null array gives false.
    /// </summary>
    public bool IsRange()
    {
        if (m_pASkillInfo.RangeTypes == null)
        {
            return false;
        }

        return m_pASkillInfo.RangeTypes.Length == 1;
    }

    // 结束大招表演
    public void EndASkill()
    {
        if (m_pBornEA != null)
        {
            NGlobal.MEffect.StopEffect(m_pBornEA, false);
        }

        if (m_pLiveEA != null)
        {
            NGlobal.MEffect.StopEffect(m_pLiveEA, false);
        }

        if (m_pDieEA != null)
        {
            NGlobal.MEffect.StopEffect(m_pDieEA, false);
        }

        if (DGEndASkill != null)
        {
            DGEndASkill();
        }
    }

    public void ActionStand(params object[] pParams)
    {
        if (m_bStandSkill)
        {
            // The stand stage passes no target to its FSkills.
            Actions(m_pSADict[1].FSkills, null, pParams);

            StartCoroutine(WaitActionStand());
        }
        else
        {
            // Without a stand stage, End(false) finishes the skill only if the remaining count is
            // already zero.
            End(false);
        }
    }

    public void ActionFirstAttack(NActor pTo , params object[] pParams)
    {
        if (m_bFirstAttackSkill)
        {
            Actions(m_pSADict[2].FSkills, pTo, pParams);

            StartCoroutine(WaitActionFirstAttack());
        }
        else
        {
            End(false);
        }
    }

    public void ActionAttack(NActor pTo, params object[] pParams)
    {
        if (m_bAttackSkill)
        {
            Actions(m_pSADict[3].FSkills, pTo, pParams);

            StartCoroutine(WaitActionAttack());
        }
    }

    public void ActionStop(NActor pTo, params object[] pParams)
    {
        if (m_bStopSkill)
        {
            Actions(m_pSADict[4].FSkills, pTo, pParams);

            StartCoroutine(WaitActionStop());
        }
        else
        {
            // Without a stop stage, the skill ends at once whatever the remaining count.
            End(true);
        }
    }

    /// <summary>
    /// Chains the FSkills in time. Each one starts after its own DelayTime plus the Duration and
    /// DelayTime of every earlier non-null entry. For example, A (delay 0.5, duration 1) starts at
    /// 0.5 and fStartTime becomes 1.5, so B (delay 0.2) starts at 1.7. Null entries are skipped and
    /// add no time. All entries share the owner's position at the moment of the call.
    /// </summary>
    void Actions(NFSkill[] pFSkills, NActor pTo, params object[] pParams)
    {
        float fStartTime = 0f;

        for (int i = 0; i < pFSkills.Length; i++)
        {
            if (pFSkills[i] != null)
            {
                StartCoroutine(pFSkills[i].Action(m_pFrom.transform.position, pFSkills[i].DelayTime + fStartTime, pTo, pParams));

                fStartTime += pFSkills[i].Duration + pFSkills[i].DelayTime;
            }
        }
    }

    IEnumerator WaitActionStand()
    {
        // Waits for the stage Duration from the assemble, not for the sum of the FSkill timings.
        yield return new WaitForSeconds(m_pSADict[1].Duration);

        m_iSkillCount -= m_pSADict[1].SkillCount;

        // While stages remain, the owner is returned to Run for the next stage; at zero the skill
        // ends.
        if (m_iSkillCount != 0)
        {
            m_pFrom.SetState(EActorState.EAS_Run);
        }
        else
        {
            End(false);
        }
    }

    IEnumerator WaitActionFirstAttack()
    {
        yield return new WaitForSeconds(m_pSADict[2].Duration);

        NActorHero m_pAttack = m_pFrom as NActorHero;

        // Puts the hero's animation back to Idle before the count is lowered and End is checked.
        m_pAttack.m_pAnimController.SetState(EAnimState.EAS_Idle, true);

        m_iSkillCount -= m_pSADict[2].SkillCount;

        End(false);
    }

    IEnumerator WaitActionAttack()
    {
        yield return new WaitForSeconds(m_pSADict[3].Duration);

        NActorHero m_pAttack = m_pFrom as NActorHero;

        // The attack stage only restores the Run animation and state; it neither lowers the count
        // nor calls End.
        m_pAttack.m_pAnimController.SetState(EAnimState.EAS_Run, true);
        m_pAttack.CurState = EActorState.EAS_Run;
    }

    IEnumerator WaitActionStop()
    {
        yield return new WaitForSeconds(m_pSADict[4].Duration);

        m_iSkillCount -= m_pSADict[4].SkillCount;

        End(true);
    }

    void End(bool bEndImmediately)
    {
        // Either the count has reached zero or the caller forces the end. In both cases the
        // effects stop and the owner's turn is recalculated.
        if (m_iSkillCount == 0 || bEndImmediately)
        {
            EndASkill();

            m_pFrom.CalculateTurn();
        }
    }

    void OnBorn()
    {
        if (m_pEffectDict.ContainsKey(NConstValue.OnBorn))
        {
            m_pBornEA = PlayEffect(m_pEffectDict[NConstValue.OnBorn]);
        }
    }

    void OnLive()
    {
        if (m_pEffectDict.ContainsKey(NConstValue.OnLive))
        {
            m_pLiveEA = PlayEffect(m_pEffectDict[NConstValue.OnLive]);
        }
    }

    void OnDie()
    {
        if (m_pEffectDict.ContainsKey(NConstValue.OnDie))
        {
            m_pDieEA = PlayEffect(m_pEffectDict[NConstValue.OnDie]);
        }
    }
}
