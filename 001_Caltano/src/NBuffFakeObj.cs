/*
 * Works out a buff's numeric value from its configuration and skill level without creating a buff
 * object. The constructor copies the buff parameters and the global buff constants into fields.
 * CalculateBuff then picks a formula by buff type: scaled damage, heal, a flat cooldown value or a
 * scaled attribute change. Types it does not list yield 0.
 */
using UnityEngine;
using System;

[System.Serializable]
public sealed class NBuffFakeObj
{
    private NActor m_pFrom;

    private NBuffInfo m_pBuffInfo;
    private int m_iSkillLevel;

    /// <summary>
    /// Snapshot of the buff's parameters, taken once in the constructor.
    /// </summary>
    private float m_fV1;   //m_pBuffInfo.Param1    
    private float m_fV2;   //m_pBuffInfo.Param2
    private float m_fV3;   //m_pBuffInfo.Param3
    private float m_fV4;   //m_pBuffInfo.Param4

    /// <summary>
    /// The constructor replaces these initial values with ParameterInfo values for C1 to C8; C9
    /// keeps 2.0.
    /// </summary>
    private float m_fC1 = 4.0f;
    private float m_fC2 = 16.0f;

    private float m_fC3 = 0.1f;
    private float m_fC4 = 0.05f;

    private float m_fC5 = 0.1f;
    private float m_fC6 = 0.1f;

    private float m_fC7 = 2.0f;
    private float m_fC8 = 2.0f;
    private float m_fC9 = 2.0f;

    private string m_sV5 = string.Empty;   //m_pBuffInfo.Param5
    private string m_sV6 = string.Empty;   //m_pBuffInfo.Param6
    private string m_sV7 = string.Empty;   //m_pBuffInfo.Param7
    private string m_sV8 = string.Empty;   //m_pBuffInfo.Param8

    /// <summary>
    /// pBuffInfo must be non-null, because its parameters are read right away.
    /// </summary>
    public NBuffFakeObj(NActor pFrom, NBuffInfo pBuffInfo, int iSkillLevel, float fSkillCD)
    {
        m_pFrom = pFrom;
        m_pBuffInfo = pBuffInfo;
        m_iSkillLevel = iSkillLevel;

        m_fC1 = NGlobal.ParameterInfo.BuffConst1;
        m_fC2 = NGlobal.ParameterInfo.BuffConst2;

        m_fC3 = NGlobal.ParameterInfo.BuffConst3;
        m_fC4 = NGlobal.ParameterInfo.BuffConst4;

        m_fC5 = NGlobal.ParameterInfo.BuffConst5;
        m_fC6 = NGlobal.ParameterInfo.BuffConst6;

        m_fC7 = NGlobal.ParameterInfo.BuffConst7;
        m_fC8 = NGlobal.ParameterInfo.BuffConst8;

        m_fV1 = m_pBuffInfo.Param1;
        m_fV2 = m_pBuffInfo.Param2;
        m_fV3 = m_pBuffInfo.Param3;
        m_fV4 = m_pBuffInfo.Param4;
        m_sV5 = m_pBuffInfo.Param5;
        m_sV6 = m_pBuffInfo.Param6;
        m_sV7 = m_pBuffInfo.Param7;
        m_sV8 = m_pBuffInfo.Param8;
    }

    public float CalculateBuff()
    {
        float fDamage = 0.0f;
        switch (m_pBuffInfo.Type)
        {
            case EBuffType.EBT_NPDamage:
            case EBuffType.EBT_NMDamage:
            case EBuffType.EBT_PDamage:
            case EBuffType.EBT_MDamage:
            case EBuffType.EBT_IDamage:
                fDamage = CalcAttack();
                break;
            case EBuffType.EBT_Heal:
                fDamage = CalcHeal();
                break;
            // FastHeal and GlobalHeal, like any type not listed, return 0.
            case EBuffType.EBT_FastHeal:
                break;
            case EBuffType.EBT_CD:
                fDamage = CalcCD();
                break;
            case EBuffType.EBT_GlobalHeal:
                break;
            case EBuffType.EBT_ModifySpeed:
            case EBuffType.EBT_ModifyPAttack:
            case EBuffType.EBT_ModifyMAttack:
            case EBuffType.EBT_ModifyPDefence:
            case EBuffType.EBT_ModifyMDefence:
            case EBuffType.EBT_ModifyPCrit:
            case EBuffType.EBT_ModifyMCrit:
            case EBuffType.EBT_ModifyPPenetration:
            case EBuffType.EBT_ModifyMPenetration:
            case EBuffType.EBT_ModifyPLeech:
            case EBuffType.EBT_ModifyMLeech:
            case EBuffType.EBT_ModifyPOff:
            case EBuffType.EBT_ModifyMOff:
            case EBuffType.EBT_ModifySpeed2:
            case EBuffType.EBT_ModifyPAttackAdd:
            case EBuffType.EBT_ModifyMAttackAdd:
            case EBuffType.EBT_ModifyPDefenceAdd:
            case EBuffType.EBT_ModifyMDefenceAdd:
                fDamage = CalcAttr();
                break;
            default:
                break;
        }

        return fDamage;
    }

    private float CalcAttr()
    {
        // Level 1 gives V1*V3, and each further level adds V2 before scaling: with V1=100, V2=20,
        // V3=1.5 at level 3, (100+2*20)*1.5 = 210.
        return (m_fV1 + (m_iSkillLevel - 1) * m_fV2) * m_fV3;
    }

    private float CalcCD()
    {
        // A cooldown buff returns Param2 unchanged, whatever the skill level.
        return m_fV2;
    }

    #region 治疗计算公式
    public float CalcHeal()
    {
        // Unlike CalcAttack, the level bonus starts at level 1 and the caster's MAttack is added,
        // so m_pFrom must be set: V1=50, V2=10, V3=0.5, level 2, MAttack 100 gives 50+20+50 = 120.
        return m_fV1 + m_fV2 * m_iSkillLevel + m_fV3 * m_pFrom.MAttack;
    }
    #endregion

    #region 计算攻击伤害
    /// <summary>
    /// 计算攻击伤害
    /// </summary>
    public float CalcAttack()
    {
        // This is the same formula as CalcAttr, so damage and attribute buffs scale the same way
        // with level.
        float fAttack = (m_fV1 + (m_iSkillLevel - 1) * m_fV2) * m_fV3;
        return fAttack;
    }
    #endregion
}
