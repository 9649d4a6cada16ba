using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 技能集合类（每个怪物身上拥有）
/// </summary>
public sealed class NSkillAssemble
{
    /// <summary>
    /// 技能持有者
    /// </summary>
    private NActor m_pOwner;
    /// <summary>
    /// 战斗技能
    /// </summary>
    private NFSkill[] m_pFSkills = null;

    /// <summary>
    /// 技能ID
    /// </summary>
    private int m_iID;
    /// <summary>
    /// 等待回合
    /// </summary>
    private float m_fCD;
    /// <summary>
    /// 技能等级
    /// </summary>
    private int m_iLevel;
    /// <summary>
    /// 等待回合
    /// </summary>
    private float m_fOrigCD;
    /// <summary>
    /// 持续时间
    /// </summary>
    private float m_fDuration;
    /// <summary>
    /// 伤害量
    /// </summary>
    private float m_fDamage;
    /// <summary>
    /// 治疗量
    /// </summary>
    private float m_fCure;
    /// <summary>
    /// 相同选取类型的技能
    /// </summary>
    private NFSkill[] m_pSameFSkills;
    /// <summary>
    /// 不同选取类型的技能
    /// </summary>
    private NFSkill[] m_pDiffFSkills;
    /// <summary>
    /// 技能数
    /// </summary>
    private int m_iSkillCount;

    /// <summary>
    /// Makes one NFSkill component per non-zero ID on the owner's GameObject. Slots with ID 0 stay
    /// null, so FSkills keeps the same length and order as pIDs.
    /// </summary>
    public NSkillAssemble(NActor pOwner, int[] pIDs, float fCD, int iLevel)
    {
        m_pOwner = pOwner;
        m_fCD = fCD;
        m_fOrigCD = fCD;
        m_iLevel = iLevel;
        m_iSkillCount = pIDs.Length;
        m_pFSkills = new NFSkill[m_iSkillCount];
        var pSameFSkills = new List<NFSkill>();
        var pDiffFSkills = new List<NFSkill>();
        for (int i = 0; i < m_iSkillCount; i++)
        {
            var iID = pIDs[i];
            if (iID != 0)
            {
                var pNFSkill = pOwner.gameObject.AddComponent<NFSkill>();
                var pInfo = NGlobal.FSkillInfoList[iID];
                pNFSkill.Init(m_pOwner, iID, pInfo, m_fCD, Level);
                // Duration is the longest delay plus duration among all skills, e.g. skills with
                // 1+2 and 0.5+3 give 3.5.
                var fDuration = pInfo.DelayTime + pInfo.Duration;
                if (fDuration > m_fDuration) { m_fDuration = fDuration; }
                m_pFSkills[i] = pNFSkill;
                // Skills whose group is neither Same nor Diff appear only in FSkills.
                if (pNFSkill.FSkillInfo.SelectGroup == ESelectGroup.ESG_Same) { pSameFSkills.Add(pNFSkill); }
                else if (pNFSkill.FSkillInfo.SelectGroup == ESelectGroup.ESG_Diff) { pDiffFSkills.Add(pNFSkill); }
            }
            else { m_pFSkills[i] = null; }
        }

        m_pSameFSkills = pSameFSkills.ToArray();
        m_pDiffFSkills = pDiffFSkills.ToArray();
    }
    /// <summary>
    /// 技能等级
    /// </summary>
    public int Level
    {
        get { return m_iLevel; }
    }
    /// <summary>
    /// 伤害量
    /// </summary>
    public float Damage { get { return m_fDamage; } }
    /// <summary>
    /// 治疗量
    /// </summary>
    public float Cure { get { return m_fCure; } }
    /// <summary>
    /// 战斗技能
    /// </summary>
    public NFSkill[] FSkills { get { return m_pFSkills; } }
    /// <summary>
    /// 相同选取类型的技能
    /// </summary>
    public NFSkill[] SameFSkills { get { return m_pSameFSkills; } }
    /// <summary>
    /// 不同选取类型的技能
    /// </summary>
    public NFSkill[] DiffFSkills { get { return m_pDiffFSkills; } }
    /// <summary>
    /// 等待回合
    /// </summary>
    public float CD
    {
        set { m_fCD = value; }
        get { return m_fCD; }
    }
    public int ID
    {
        get { return m_iID; }
    }
    /// <summary>
    /// 持续时间
    /// </summary>
    public float Duration
    {
        get { return m_fDuration; }
    }
    /// <summary>
    /// 技能数
    /// </summary>
    public int SkillCount
    {
        get { return m_iSkillCount; }
    }

    /// <summary>
    /// 重置伤害量和治疗量
    /// </summary>
    public void ResetData()
    {
        m_fDamage = 0;
        m_fCure = 0;
    }
    /// <summary>
    /// 统计伤害量和治疗量
    /// </summary>
    /// <param name="fDamage"></param>
    /// <param name="fCure"></param>
    /// <param name="fPOffDamage"></param>
    /// <param name="fMOffDamage"></param>
    public void StatisticData(float fDamage, float fCure, float fPOffDamage, float fMOffDamage)
    {
        // Physical and magic extra damage are counted into the same damage total.
        m_fDamage += fDamage + fPOffDamage + fMOffDamage;
        m_fCure += fCure;
    }
    /// <summary>
    /// 减小等待回合数
    /// </summary>
    public void SubWaitCount(int iSubWaitCount)
    {
        // The wait never drops below 1 here, so reducing it cannot make the skill fire at once; it
        // still needs a CanSpell call.
        m_fCD = Mathf.Max(m_fCD - iSubWaitCount, 1);
    }
    /// <summary>
    /// Call once per round. It counts the wait down, and when it reaches 0 it resets to the
    /// original wait and returns all skills (nulls included). Otherwise it returns null. With a
    /// wait of 3 the skills fire on every third call.
    /// </summary>
    public NFSkill[] CanSpell()
    {
        if (m_fCD > 0) { m_fCD--; }
        // If the original wait is 0, the count stays at 0 and the skills fire on every call.
        if (m_fCD.NEquals(0))
        {
            m_fCD = m_fOrigCD;
            return m_pFSkills;
        }
        return null;
    }
    /// <summary>
    /// 检查是否包含技能
    /// </summary>
    /// <param name="iID"></param>
    /// <returns></returns>
    public bool ContainID(int iID)
    {
        // Null slots are skipped, so an ID placed after an empty slot is still found.
        foreach (var pNFSkill in m_pFSkills)
        {
            if (pNFSkill == null) { continue; }
            if (pNFSkill.ID == iID) { return true; }
        }
        return false;
    }
}
