/*
 * Keeps the list of buffs active on one actor and decides which new buffs may join it. Add runs a
 * chain of checks on each request: a chance roll for passive buffs, required and forbidden buff
 * IDs, and immunity and debuff rules against every existing buff. It then ends and reverts the
 * buffs the new one displaces before appending it. DoBuff and TurnBuff sum every buff's
 * contribution into one set of totals and send each non-negligible total to its ChangeAttr
 * delegate, then drop buffs flagged End. The delegates are the only outlet for attribute changes,
 * so changes are lost while a delegate is unassigned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
/// Buff队列

[Serializable]
public sealed class NBuffQueue
{
    /// <summary>
    /// ChangeAttrFunc casts the first argument to float, so every call starts with the value. The
    /// rest varies by delegate: number type and buff type for HP, a CD slot index 0 to 5 for CD,
    /// and nothing for the plain stats.
    /// </summary>
    public delegate void ChangeAttr(params object[] pParams);
    public ChangeAttr DGChangeHP; //改变HP,params float[] pParams
    public ChangeAttr DGChangeCD; //改变CD,params float[] pParams
    public ChangeAttr DGChangePAttack; //改变攻击力(物理),params float[] pParams
    public ChangeAttr DGChangeMAttack; //改变攻击力(法术),params float[] pParams
    public ChangeAttr DGChangePDefence; //改变防御力(物理),params float[] pParams
    public ChangeAttr DGChangeMDefence; //改变防御力(法术),params float[] pParams
    public ChangeAttr DGChangePCrit; //改变暴击几率(物理),params float[] pParams
    public ChangeAttr DGChangeMCrit; //改变暴击几率(法术),params float[] pParams
    public ChangeAttr DGChangePPenetration; //改变穿透(物理),params float[] pParams
    public ChangeAttr DGChangeMPenetration; //改变穿透(法术),params float[] pParams
    public ChangeAttr DGChangePLeech; //改变吸血(物理),params float[] pParams
    public ChangeAttr DGChangeMLeech; //改变吸血(法术),params float[] pParams
    public ChangeAttr DGChangePOff; //改变物理免伤,params float[] pParams
    public ChangeAttr DGChangeMOff; //改变法术免伤,params float[] pParams
    public ChangeAttr DGChangeSpeed; //改变速度,params float[] pParams
    public ChangeAttr DGChangeTransform; //改变变身,params float[] pParams
    /// <summary>
    /// Buffs are kept in insertion order. Add appends to the end, and every removal loop walks
    /// backward so RemoveAt does not skip elements.
    /// </summary>
    private List<NBuffObj> m_pList = new List<NBuffObj>();

    /// <summary>
    /// Returns the live list, not a copy, so adding to it directly bypasses every check in Add.
    /// </summary>
    public List<NBuffObj> BuffObjList { get { return m_pList; } }

    /// 添加一个Buff
    public NBuffObj Add(NActor pFrom, NActor pTo, NBuffInfo pBuffInfo, int iFSkillID, Vector3 vPos)
    {
        //被动buff判断是否触发
        if ((pBuffInfo.Type & EBuffType.EBT_Passive) > 0 && !IsAddByOdd(pFrom, pTo, pBuffInfo, iFSkillID)) return null;
        //需要有其他某些Buff
        if (!IsAddByOtherBuff(pBuffInfo)) return null;
        //不能有某些Buff
        if (!IsNotAddByOtherBuff(pBuffInfo)) return null;
        // Holds existing buffs the new one will remove, either named in its Param5 debuff list or
        // replaced under ImmuneTMBuff. The Contains checks keep entries unique, so each buff is
        // ended only once.
        List<NBuffObj> pDebuffList = new List<NBuffObj>(); //点了减益，待移除Buff
        //Buff判断
        foreach (NBuffObj pBuffObj in m_pList)
        {
            //类型添加判断
            if (!IsAddByImmune(pBuffObj, pBuffInfo))
            {
                // The first blocking buff gets OnBuffType with its own type, and the scan stops
                // there.
                pBuffObj.Buff.OnBuffType(pBuffObj.BuffType);
                // Returning here skips pDebuffList, so a rejected add removes nothing.
                return null;
            }
            bool bDebuffNow = false; //立即Debuff标识
            //类型添加判断
            if (!IsAddByDebuff(pBuffObj, pBuffInfo, ref bDebuffNow)) return null;
            if (bDebuffNow && !pDebuffList.Contains(pBuffObj)) pDebuffList.Add(pBuffObj);
        }

        //额外免疫同类Buff替换术法Buff
        if ((pBuffInfo.Type & EBuffType.EBT_ImmuneTMBuff) > 0)
        {
            // Replacement needs an exact == match of the whole Type value and the same caster, so
            // a buff from another caster stacks instead.
            foreach (NBuffObj pBuffObj in m_pList)
            {
                if (pBuffInfo.Type == pBuffObj.BuffType && pFrom == pBuffObj.Buff.Owner && !pDebuffList.Contains(pBuffObj))
                {
                    pDebuffList.Add(pBuffObj);
                }
            }
        }

        // Each displaced buff is ended, flagged Revert, and has its effect reversed through the
        // delegates before it leaves the list.
        for (int i = pDebuffList.Count - 1; i >= 0; i--)
        {
            pDebuffList[i].Buff.BuffEnd();
            pDebuffList[i].Revert = true;
            RevertBuff(pDebuffList[i]);
            if (m_pList.Contains(pDebuffList[i])) m_pList.Remove(pDebuffList[i]);
        }
        // The new buff goes last, so CalculateBuff adds its contribution after every older buff.
        NBuffObj pNewBuffObj = new NBuffObj(pFrom, pTo, pBuffInfo, iFSkillID, vPos);
        m_pList.Add(pNewBuffObj);
        return pNewBuffObj;
    }

    /// 执行Buff效果
    public void DoBuff(params object[] pParams)
    {
        // Totals are computed before the End sweep, so a buff already flagged End is still passed
        // to CalculateBuff on this call.
        CalculateBuff(pParams);
        for (int i = m_pList.Count - 1; i >= 0; i--)
        {
            if (m_pList[i].End)
            {
                m_pList[i].Buff.BuffEnd();
                m_pList.RemoveAt(i);
            }
        }
    }

    /// 转换回合
    public void TurnBuff(EActorSide eActorSide, bool bIgnoreActorSide)
    {
        // This loop only decides whether any buff qualifies and does not break early. An empty
        // list leaves bSubTurn false even when bIgnoreActorSide is true.
        bool bSubTurn = false;
        for (int i = m_pList.Count - 1; i >= 0; i--)
        {
            if (bIgnoreActorSide)
            {
                bSubTurn = true;
            }
            else
            {
                // Matches the caster's side (From), not the side of the actor holding the queue.
                if (m_pList[i].From.ActorSide.Equals(eActorSide))
                {
                    bSubTurn = true;
                }
            }
        }
        if (!bSubTurn) return;

        //先执行Buff的回合结束处理
        foreach (NBuffObj pBuffObj in m_pList)
        {
            // Once any buff qualifies, TurnReset runs on every buff, including those cast by the
            // other side.
            pBuffObj.TurnReset();
        }

        // Called without params, so the HP delegates receive an empty array as their last
        // argument.
        CalculateBuff();
        for (int i = m_pList.Count - 1; i >= 0; i--)
        {
            if (m_pList[i].End)
            {
                m_pList[i].Buff.BuffEnd();
                m_pList.RemoveAt(i);
            }
        }
    }

    /// 減少目前角色的BUFF回合
    public void SubTurnCount(EActorSide eActorSide, bool bIgnoreActorSide)
    {
        // Only buffs cast by the given side are decremented unless the side is ignored. Nothing is
        // removed here; flagged buffs wait for the sweep in DoBuff or TurnBuff.
        for (int i = m_pList.Count - 1; i >= 0; i--)
        {
            if (bIgnoreActorSide)
            {
                m_pList[i].SubTurnCount();
            }
            else
            {
                if (m_pList[i].From.ActorSide.Equals(eActorSide))
                {
                    m_pList[i].SubTurnCount();
                }
            }
        }
    }

    /// 清理
    public void Clear()
    {
        // Calls BuffEnd on each buff without RevertBuff, so no delegate fires while clearing.
        for (int i = m_pList.Count - 1; i >= 0; i--)
        {
            m_pList[i].Buff.BuffEnd();
            m_pList.RemoveAt(i);
        }
        m_pList.Clear();
    }

    /// 添加是否成功几率判断
    private bool IsAddByOdd(NActor pFrom, NActor pTo, NBuffInfo pInfo, int iFSkillID)
    {
        float fRnd = NGlobal.CustomRandom.BuffOddRnd;
        // Example: skill level 5, target level 25 and Param4 0.8 give (5+15)/(25+15)*0.8 = 0.4.
        // The buff then lands when the roll is at most 0.4, and the odds are capped at 1.
        float fOdd = Mathf.Min((pFrom.SkillLevel(iFSkillID) + 15f) / (pTo.Level + 15f) * pInfo.Param4, 1);

        return fOdd >= fRnd;
    }

    /// 添加判断-需要有其他某些Buff
    private bool IsAddByOtherBuff(NBuffInfo pBuffInfo)
    {
        if (string.IsNullOrEmpty(pBuffInfo.Param7)) return true;
        // Param7 is a comma-separated ID list, with empty segments dropped so "3,,7," parses.
        // int.Parse throws on a non-numeric entry. Any one matching ID allows the add; for "3,7",
        // a present buff 7 is enough.
        int[] pBuffIDList = pBuffInfo.Param7.Split(',').Where(t => !string.IsNullOrEmpty(t)).Select(t => int.Parse(t)).ToArray();
        for (int i = 0; i < pBuffIDList.Length; i++)
        {
            for (int j = 0; j < m_pList.Count; j++)
            {
                if (m_pList[j].BuffID == pBuffIDList[i]) return true;
            }
        }
        return false;
    }

    /// 添加判断-不能有某些Buff
    private bool IsNotAddByOtherBuff(NBuffInfo pBuffInfo)
    {
        if (string.IsNullOrEmpty(pBuffInfo.Param8)) return true;
        // Mirrors IsAddByOtherBuff, but any one ID from Param8 already present blocks the add.
        int[] pBuffIDList = pBuffInfo.Param8.Split(',').Where(t => !string.IsNullOrEmpty(t)).Select(t => int.Parse(t)).ToArray();
        for (int i = 0; i < pBuffIDList.Length; i++)
        {
            for (int j = 0; j < m_pList.Count; j++)
            {
                if (m_pList[j].BuffID == pBuffIDList[i]) return false;
            }
        }
        return true;
    }

    /// 类型判断-免疫情况
    private bool IsAddByImmune(NBuffObj pBuffObj, NBuffInfo pBuffInfo)
    {
        // An existing Invincible buff blocks every incoming buff, whatever its type.
        if (pBuffObj.BuffType == EBuffType.EBT_Invincible) return false;
        if (pBuffObj.BuffType == EBuffType.EBT_Immune || pBuffObj.BuffType == EBuffType.EBT_Immune2 || pBuffObj.BuffType == EBuffType.EBT_Immune3)
        {
            if (!string.IsNullOrEmpty(pBuffObj.V5))
            {
                // V5 holds EBuffType names, and Enum.Parse throws on an unknown name. A block
                // needs the incoming Type to equal a listed value exactly.
                EBuffType[] pImmuneBuffTypes = pBuffObj.V5.Split(',').Where(t => !string.IsNullOrEmpty(t)).Select(t => (EBuffType)Enum.Parse(typeof(EBuffType), t)).ToArray();
                if (pImmuneBuffTypes != null && pImmuneBuffTypes.Contains(pBuffInfo.Type)) return false;
            }
        }
        else if (pBuffObj.BuffType == EBuffType.EBT_ImmuneTag && pBuffInfo.TypeTag != 0 && pBuffObj.ImmuneTypes != null && pBuffObj.ImmuneTypes.Length > 0)
        {
            // A TypeTag of 0 is never blocked, because the branch above requires a nonzero tag.
            for (int i = 0; i < pBuffObj.ImmuneTypes.Length; i++)
            {
                if (pBuffObj.ImmuneTypes[i] == pBuffInfo.TypeTag) return false;
            }
        }
        return true;
    }

    /// 类型判断-减益情况
    private bool IsAddByDebuff(NBuffObj pBuffObj, NBuffInfo pBuffInfo, ref bool bDebuffNow)
    {
        //待添加增益,当前减益,回合结束Debuff类型
        if (pBuffObj.BuffType == EBuffType.EBT_Debuff && pBuffInfo.Type != EBuffType.EBT_Debuff)
        {
            // An existing Debuff blocks an incoming non-debuff when its V6 equals the incoming
            // Param6 and its V5 lists the incoming Type.
            if (!string.IsNullOrEmpty(pBuffObj.V5))
            {
                EBuffType[] pDebuffBuffTypes = pBuffObj.V5.Split(',').Where(t => !string.IsNullOrEmpty(t)).Select(t => (EBuffType)Enum.Parse(typeof(EBuffType), t)).ToArray();
                if (pBuffObj.V6.Equals(pBuffInfo.Param6) && pDebuffBuffTypes != null && pDebuffBuffTypes.Contains(pBuffInfo.Type)) return false;
            }
        }
        //待添加减益,现有增益,立即Debuff类型
        if (pBuffObj.BuffType != EBuffType.EBT_Debuff && pBuffInfo.Type == EBuffType.EBT_Debuff)
        {
            if (!string.IsNullOrEmpty(pBuffInfo.Param5))
            {
                EBuffType[] pDebuffBuffTypes = pBuffInfo.Param5.Split(',').Where(t => !string.IsNullOrEmpty(t)).Select(t => (EBuffType)Enum.Parse(typeof(EBuffType), t)).ToArray();
                // An incoming Debuff marks the existing buff for immediate removal when both group
                // values match and Param5 lists the existing type. This case never rejects the
                // add.
                if (pBuffInfo.Param6.Equals(pBuffObj.V6) && pDebuffBuffTypes != null && pDebuffBuffTypes.Contains(pBuffObj.BuffType))
                    bDebuffNow = true;
            }
        }
        // Only the first case can reject.
        return true;
    }

    /// 移除时还原Buff效果
    private void RevertBuff(NBuffObj pBuffObj)
    {
        // Totals start fresh so that only this one buff's contribution is computed. The two
        // Offcent values start at 1 instead of 0.
        float fHP = 0; //正数表示伤害，负数表示回血
        float fBulletVampiric = 0;
        float fHPExtra = 0;
        float fMaxHP = 0;
        float fPAttack = 0;
        float fMAttack = 0;
        float fPDefence = 0;
        float fMDefence = 0;
        float fPOffcent = 1;
        float fMOffcent = 1;
        float fPCrit = 0;
        float fMCrit = 0;
        float fPPenetration = 0;
        float fMPenetration = 0;
        float fPLeech = 0;
        float fMLeech = 0;
        float fSpeed = 0;
        float fCD = 0;
        float fCD1 = 0;
        float fCD2 = 0;
        float fCD3 = 0;
        float fCD4 = 0;
        float fCD5 = 0;
        EBuffType eWBuffType = EBuffType.EBT_None; //被改变效果方的buff类型
        ENumType eNT = ENumType.ENT_Normal;

        // The true argument asks the buff for the values used when undoing its effect; the result
        // is then pushed out like a normal tick.
        pBuffObj.DoBuff(true, ref fHP, ref fBulletVampiric, ref fHPExtra, ref fMaxHP, ref fPAttack, ref fMAttack,
            ref fPDefence, ref fMDefence, ref fPOffcent, ref fMOffcent, ref fPCrit, ref fMCrit,
            ref fPPenetration, ref fMPenetration, ref fPLeech, ref fMLeech, ref fSpeed, ref fCD, ref fCD1,
            ref fCD2, ref fCD3, ref fCD4, ref fCD5, ref eWBuffType,
            ref eNT);

        // fHP counts damage as positive, so it is negated before sending. For example, 30 damage
        // goes out as -30. fBulletVampiric and fHPExtra ride along as extra arguments.
        ChangeAttrFunc(DGChangeHP, -fHP, eNT, eWBuffType, fBulletVampiric, fHPExtra);
        // MaxHP also goes through DGChangeHP; the two calls differ in argument count.
        ChangeAttrFunc(DGChangeHP, fMaxHP, eNT, eWBuffType);
        // All six CD totals share one delegate and are told apart by the int slot index after the
        // value.
        ChangeAttrFunc(DGChangeCD, fCD, 0, eWBuffType);
        ChangeAttrFunc(DGChangeCD, fCD1, 1, eWBuffType);
        ChangeAttrFunc(DGChangeCD, fCD2, 2, eWBuffType);
        ChangeAttrFunc(DGChangeCD, fCD3, 3, eWBuffType);
        ChangeAttrFunc(DGChangeCD, fCD4, 4, eWBuffType);
        ChangeAttrFunc(DGChangeCD, fCD5, 5, eWBuffType);
        ChangeAttrFunc(DGChangePAttack, fPAttack);
        ChangeAttrFunc(DGChangeMAttack, fMAttack);
        ChangeAttrFunc(DGChangePDefence, fPDefence);
        ChangeAttrFunc(DGChangeMDefence, fMDefence);
        ChangeAttrFunc(DGChangePCrit, fPCrit);
        ChangeAttrFunc(DGChangeMCrit, fMCrit);
        ChangeAttrFunc(DGChangePPenetration, fPPenetration);
        ChangeAttrFunc(DGChangeMPenetration, fMPenetration);
        ChangeAttrFunc(DGChangePLeech, fPLeech);
        ChangeAttrFunc(DGChangeMLeech, fMLeech);
        ChangeAttrFunc(DGChangePOff, fPOffcent);
        ChangeAttrFunc(DGChangeMOff, fMOffcent);
        ChangeAttrFunc(DGChangeSpeed, fSpeed);
    }

    /// 计算Buff
    private void CalculateBuff(params object[] pParams)
    {
        float fHP = 0; //正数表示伤害，负数表示回血
        float fBulletVampiric = 0;
        float fHPExtra = 0;
        float fMaxHP = 0;
        float fPAttack = 0;
        float fMAttack = 0;
        float fPDefence = 0;
        float fMDefence = 0;
        float fPOffcent = 1;
        float fMOffcent = 1;
        float fPCrit = 0;
        float fMCrit = 0;
        float fPPenetration = 0;
        float fMPenetration = 0;
        float fPLeech = 0;
        float fMLeech = 0;
        float fSpeed = 0;
        float fCD = 0;
        float fCD1 = 0;
        float fCD2 = 0;
        float fCD3 = 0;
        float fCD4 = 0;
        float fCD5 = 0;
        EBuffType eWBuffType = EBuffType.EBT_None; //被改变效果方的buff类型
        ENumType eNT = ENumType.ENT_Normal;

        // An empty list returns before any delegate fires.
        if (m_pList.Count == 0) return;

        //处理Buff加成
        for (int i = 0; i < m_pList.Count; i++)
        {
            // Every buff adds into the same ref totals, so each attribute gets one combined
            // delegate call per tick rather than one per buff.
            m_pList[i].DoBuff(false, ref fHP, ref fBulletVampiric, ref fHPExtra, ref fMaxHP, ref fPAttack, ref fMAttack,
                ref fPDefence, ref fMDefence, ref fPOffcent, ref fMOffcent, ref fPCrit, ref fMCrit,
                ref fPPenetration, ref fMPenetration, ref fPLeech, ref fMLeech, ref fSpeed, ref fCD, ref fCD1,
                ref fCD2, ref fCD3, ref fCD4, ref fCD5, ref eWBuffType,
                ref eNT);
        }
        // Only the two HP calls forward the caller's pParams, which arrive nested as a single
        // array element.
        ChangeAttrFunc(DGChangeHP, -fHP, eNT, eWBuffType, fBulletVampiric, fHPExtra, pParams);
        ChangeAttrFunc(DGChangeHP, fMaxHP, eNT, eWBuffType, pParams);
        ChangeAttrFunc(DGChangeCD, fCD, 0, eWBuffType);
        ChangeAttrFunc(DGChangeCD, fCD1, 1, eWBuffType);
        ChangeAttrFunc(DGChangeCD, fCD2, 2, eWBuffType);
        ChangeAttrFunc(DGChangeCD, fCD3, 3, eWBuffType);
        ChangeAttrFunc(DGChangeCD, fCD4, 4, eWBuffType);
        ChangeAttrFunc(DGChangeCD, fCD5, 5, eWBuffType);
        ChangeAttrFunc(DGChangePAttack, fPAttack);
        ChangeAttrFunc(DGChangeMAttack, fMAttack);
        ChangeAttrFunc(DGChangePDefence, fPDefence);
        ChangeAttrFunc(DGChangeMDefence, fMDefence);
        ChangeAttrFunc(DGChangePCrit, fPCrit);
        ChangeAttrFunc(DGChangeMCrit, fMCrit);
        ChangeAttrFunc(DGChangePPenetration, fPPenetration);
        ChangeAttrFunc(DGChangeMPenetration, fMPenetration);
        ChangeAttrFunc(DGChangePLeech, fPLeech);
        ChangeAttrFunc(DGChangeMLeech, fMLeech);
        ChangeAttrFunc(DGChangePOff, fPOffcent);
        ChangeAttrFunc(DGChangeMOff, fMOffcent);
        ChangeAttrFunc(DGChangeSpeed, fSpeed);
    }

    /// 处理执行效果
    private void ChangeAttrFunc(ChangeAttr pFunc, params object[] pParams)
    {
        // The first argument must be a boxed float; a boxed int or double would throw
        // InvalidCastException on this cast.
        float fValue = (float)pParams[0];
        // Skips the call when no handler is set or the value is within MinE of zero, so empty
        // totals trigger nothing.
        if (pFunc != null && Mathf.Abs(fValue) > NConstValue.MinE) pFunc(pParams);
    }
}
