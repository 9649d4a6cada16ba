/*
 * Holds one buff that a source actor puts on a target actor, and turns its table parameters into
 * damage, healing, stat, cooldown and status changes. The constructor copies the global tuning
 * constants and the buff's values into fields. It picks the third value by the source's ZhuanWu
 * star and maps replay game types onto their live types. The caller runs DoBuff, which applies
 * CalculateBuff at most once until TurnReset clears the spell flag, and SubTurnCount uses up delay
 * turns before duration turns. When the duration reaches zero, types with bit 64 set run again in
 * revert mode to undo their stored change, and End becomes true.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using com.norbelio.common;
using com.norbelio.common.proto;
using com.norbelio.common.proto.client;

// BUFF对象
public sealed class NBuffObj
{
    // BUFF缓存
    private NBuff m_pBuff;

    // BUFF剩余回合数
    private int m_iTurnCount;
    // BUFF延迟回合数
    private int m_iDelayTurnCount;
    // 是否已释放效果
    private bool m_bSpell;
    // 是否已释放效果
    private bool m_bSpellOnce;
    // 是否结束
    private bool m_bEnd;

    // BUFF释放者
    private NActor m_pFrom;
    // BUFF接收者
    private NActor m_pTo;
    // BUFF信息
    private NBuffInfo m_pBuffInfo;
    // 技能等
    private int m_iSkillLevel;

    // 是否为结束效果
    private bool m_bRevert;

    // BUFF数值1
    private float m_fV1;
    // BUFF数值2
    private float m_fV2;
    // BUFF数值3
    private float m_fV3;
    // BUFF数值4
    private float m_fV4;

    /// <summary>
    /// Immune type list copied from the buff info and exposed through ImmuneTypes; nothing in this
    /// class reads it.
    /// </summary>
    private int[] m_pImmuneTypes;

    /// <summary>
    /// Game type after replay types are mapped to live ones; it is the key for the game-type
    /// dictionaries and the bit 32 test in CalcBasicDamage.
    /// </summary>
    private EGameType m_eGameType;

    // BUFF系数1, 选填
    private float m_fC1 = 4.0f;
    // BUFF系数2, 选填
    private float m_fC2 = 16.0f;
    // BUFF系数3, 选填
    private float m_fC3 = 0.1f;
    // BUFF系数4, 选填
    private float m_fC4 = 0.05f;
    // BUFF系数5, 选填
    private float m_fC5 = 0.1f;
    // BUFF系数6, 选填
    private float m_fC6 = 0.1f;
    // BUFF系数7, 选填
    private float m_fC7 = 2.0f;
    // BUFF系数8, 选填
    private float m_fC8 = 2.0f;
    // BUFF系数9, 选填
    private float m_fC9 = 0.8f;

    /// <summary>
    /// Extra damage ratio per target class; a match multiplies damage by one plus the value.
    /// </summary>
    private Dictionary<EClassType, float> m_pToClassDict;
    /// <summary>
    /// Extra damage ratio per game type, applied the same way as the class ratio.
    /// </summary>
    private Dictionary<EGameType, float> m_pToGameDict;
    /// <summary>
    /// Crit multiplier per game type; when the current game type is present it replaces the crit
    /// constant passed into CalcBasicDamage.
    /// </summary>
    private Dictionary<EGameType, float> m_pGameTypeCritRatioDict;

    /// <summary>
    /// Amount a Modify buff applied on its first spell, kept so the revert pass can take back
    /// exactly that amount; for CalcModifyEqua1 it is a multiplier rather than an addend.
    /// </summary>
    private float m_fModifyVal;
    // BUFF数值5
    private string m_sV5 = string.Empty;
    // BUFF数值6
    private string m_sV6 = string.Empty;
    // BUFF数值7
    private string m_sV7 = string.Empty;
    // BUFF数值8
    private string m_sV8 = string.Empty;

    // 绝技ID
    private NSkillAssemble m_pSA;

    // BUFF位置
    private Vector3 m_vPos = Vector3.zero;

    /// <summary>
    /// Index 0 is an HP ratio threshold and index 1 the extra damage ratio used once HP falls to or
    /// below it, so the array needs at least two entries.
    /// </summary>
    private float[] m_pHPRatioDamage;

    // BUFF发起构造
    public NBuffObj(NActor pFrom, NActor pTo,
                    NBuffInfo pBuffInfo, int iFSkillID, Vector3 vPos)
    {
        // Source and target are kept by reference, so later reads such as PAttack or HP see the
        // actors' current values, not values at construction.
        m_pFrom = pFrom;
        m_pTo = pTo;
        m_pBuffInfo = pBuffInfo;

        m_vPos = vPos;

        // These assignments overwrite the field initializers, so the tuning always comes from the
        // global parameter table; C9 is used only inside CalcSkillAttack and has no public
        // property.
        m_fC1 = NGlobal.ParameterInfo.BuffConst1;
        m_fC2 = NGlobal.ParameterInfo.BuffConst2;
        m_fC3 = NGlobal.ParameterInfo.BuffConst3;
        m_fC4 = NGlobal.ParameterInfo.BuffConst4;
        m_fC5 = NGlobal.ParameterInfo.BuffConst5;
        m_fC6 = NGlobal.ParameterInfo.BuffConst6;
        m_fC7 = NGlobal.ParameterInfo.BuffConst7;
        m_fC8 = NGlobal.ParameterInfo.BuffConst8;
        m_fC9 = NGlobal.ParameterInfo.BuffConst9;

        // Values are copied into fields so the star override below can replace V3 for this
        // instance only.
        m_fV1 = m_pBuffInfo.Param1;
        m_fV2 = m_pBuffInfo.Param2;
        m_fV3 = m_pBuffInfo.Param3;
        m_fV4 = m_pBuffInfo.Param4;
        m_sV5 = m_pBuffInfo.Param5;
        m_sV6 = m_pBuffInfo.Param6;
        m_sV7 = m_pBuffInfo.Param7;
        m_sV8 = m_pBuffInfo.Param8;
        m_pImmuneTypes = m_pBuffInfo.ImmuneTypes;
        // A star of 1, 2 or 3 picks Param3_1, Param3_2 or Param3_3 as V3; any other star keeps
        // Param3. For example, star 2 makes V3 equal to Param3_2.
        int iZhuanWuStar = pFrom.GetZhuanWuStar();
        if (iZhuanWuStar == 1)
        {
            m_fV3 = m_pBuffInfo.Param3_1;
        }
        else if (iZhuanWuStar == 2)
        {
            m_fV3 = m_pBuffInfo.Param3_2;
        }
        else if (iZhuanWuStar == 3)
        {
            m_fV3 = m_pBuffInfo.Param3_3;   
        }

        m_pToClassDict = m_pBuffInfo.ToClassDict;
        m_pToGameDict = m_pBuffInfo.ToGameDict;

        m_pGameTypeCritRatioDict = m_pBuffInfo.GameTypeCritRatioDict;
        m_pHPRatioDamage = m_pBuffInfo.HPRatioDamage;

        // A zero skill ID leaves m_pSA null, so SkillCD returns 0 and the statistics step in
        // CalculateBuff is skipped, and the skill level becomes 0.
        if (0 != iFSkillID)
        {
            m_pSA = pFrom.SkillAssemble(iFSkillID);
            m_iSkillLevel = pFrom.SkillLevel(iFSkillID);
        }
        else
        {
            m_iSkillLevel = 0;
        }

        // Delay turns are spent before duration turns; see SubTurnCount.
        m_iTurnCount = m_pBuffInfo.TurnCount;
        m_iDelayTurnCount = m_pBuffInfo.DelayTurnCount;

        // Neither flag is set until the first CalculateBuff; m_bSpell is reset each turn,
        // m_bSpellOnce never.
        m_bSpell = false;
        m_bSpellOnce = false;

        m_bEnd = false;

        // 默认是非结束效果
        m_bRevert = false;

        m_fModifyVal = 0.0f;

        // Replay modes are mapped to their live modes so the game-type dictionaries and the bit 32
        // test treat a replay the same as the battle it records.
        EGameType eGameType = NGlobal.MBattleField.BattleFieldState.GameType;
        if (eGameType == EGameType.EGT_PVEVideo)
        {
            m_eGameType = EGameType.EGT_PVE;
        }
        else if (eGameType == EGameType.EGT_PVPVideo)
        {
            m_eGameType = EGameType.EGT_PVP;
        }
        else if (eGameType == EGameType.EGT_APVPVideo)
        {
            m_eGameType = EGameType.EGT_APVP;
        }
        else
        {
            m_eGameType = eGameType;
        }
    }

    // BUFF缓存
    public NBuff Buff
    {
        // Stored for outside use; nothing in this class reads it.
        get { return m_pBuff; }
        set { m_pBuff = value; }
    }

    // 剩余回合数
    public int TurnCount
    {
        get { return m_iTurnCount; }
    }

    // 延迟回合数
    public int DelayTurnCount
    {
        get { return m_iDelayTurnCount; }
    }

    // 是否已释放量
    public bool Spell
    {
        // True once the buff has applied this turn, until TurnReset.
        get { return m_bSpell; }
    }

    // 是否结束
    public bool End
    {
        // Set when the duration has reached zero during CalculateBuff, after any revert pass.
        get { return m_bEnd; }
    }

    // 释放者
    public NActor From
    {
        get { return m_pFrom; }
    }

    // 接收者
    public NActor To
    {
        get { return m_pTo; }
    }

    // BUFF位置
    public Vector3 Pos
    {
        get { return m_vPos; }
    }

    /// 技能等 */
    public int SkillLevel
    {
        get { return m_iSkillLevel; }
    }

    // 是否为终止效果
    public bool Revert
    {
        get { return m_bRevert; }
        // The Modify, speed and status cases branch on this flag, so setting it from outside
        // decides whether the next CalculateBuff applies or undoes the effect.
        set { m_bRevert = value; }
    }

    // BUFF系数1
    public float C1
    {
        get { return m_fC1; }
    }

    // BUFF系数2
    public float C2
    {
        get { return m_fC2; }
    }

    // BUFF系数3
    public float C3
    {
        get { return m_fC3; }
    }

    // BUFF系数4
    public float C4
    {
        get { return m_fC4; }
    }

    // BUFF系数5
    public float C5
    {
        get { return m_fC5; }
    }

    // BUFF系数6
    public float C6
    {
        get { return m_fC6; }
    }

    // BUFF系数7
    public float C7
    {
        get { return m_fC7; }
    }

    // BUFF系数8
    public float C8
    {
        get { return m_fC8; }
    }

    // BUFF数值1
    public float V1
    {
        get { return m_fV1; }
    }

    // BUFF数值2
    public float V2
    {
        get { return m_fV2; }
    }

    // BUFF数值3
    public float V3
    {
        get { return m_fV3; }
    }

    // BUFF数值4
    public float V4
    {
        get { return m_fV4; }
    }

    // BUFF数值5
    public string V5
    {
        get { return m_sV5; }
    }

    public string V6
    {
        get { return m_sV6; }
    }

    // BUFF数值7
    public string V7
    {
        get { return m_sV7; }
    }

    public int[] ImmuneTypes
    {
        get { return m_pImmuneTypes; }
    }

    // BUFF数值8
    public string V8
    {
        get { return m_sV8; }
    }

    // BUFFID
    public int BuffID
    {
        get { return m_pBuffInfo.ID; }
    }

    // CD剩余时间
    public float SkillCD
    {
        // Returns 0 when the buff was created without a skill.
        get { return null != m_pSA ? m_pSA.CD : 0.0f; }
    }

    // BUFF类型
    public EBuffType BuffType
    {
        get { return m_pBuffInfo.Type; }
    }

    /// <summary>
    /// Clears only the per-turn flag so DoBuff can apply again next turn; m_bSpellOnce stays set,
    /// so Modify buffs still add their amount only once.
    /// </summary>
    public void TurnReset()
    {
        m_bSpell = false;
    }

    // 减少回合数
    public void SubTurnCount()
    {
        // Delay turns go first, and duration counts down only from 0 or above, so it settles at
        // -1. Example: delay 1 and duration 2 give, over four calls, delay 0, then duration 1, 0
        // and -1.
        if (m_iDelayTurnCount > 0)
        {
            --m_iDelayTurnCount;
        }
        else if (0 <= m_iTurnCount)
        {
            --m_iTurnCount;
        }
    }

    // 作用BUFF
    public void DoBuff(bool bRevert,
                       ref float fDamage,
                       ref float fPOffDamage,
                       ref float fMOffDamage,
                       ref float fCure,
                       ref float fPAttack,
                       ref float fMAttack,
                       ref float fPDefence,
                       ref float fMDefence,
                       ref float fPRealDamageRatio,
                       ref float fMRealDamageRatio,
                       ref float fPCrit,
                       ref float fMCrit,
                       ref float fPPenetration,
                       ref float fMPenetration,
                       ref float fPLeech,
                       ref float fMLeech,
                       ref float fSpeed,
                       ref float fSkill1CD,
                       ref float fSkill2CD,
                       ref float fSkill3CD,
                       ref float fSkill4CD,
                       ref float fSkill5CD,
                       ref float fSkill6CD,
                       ref EBuffType eBuffType,
                       ref ENumType eNumType)
    {

        // A revert call skips both guards so the undo can run even if the buff already applied
        // this turn or is still delayed.
        if (!bRevert)
        {
            // Stops a second application in the same turn.
            if (m_bSpell)
            {
                return;
            }
            // While delay turns remain the buff has no effect.
            if (m_iDelayTurnCount > 0)
            {
                return;
            }
        }

        CalculateBuff(ref fDamage,
                      ref fPOffDamage,
                      ref fMOffDamage,
                      ref fCure,
                      ref fPAttack,
                      ref fMAttack,
                      ref fPDefence,
                      ref fMDefence,
                      ref fPRealDamageRatio,
                      ref fMRealDamageRatio,
                      ref fPCrit,
                      ref fMCrit,
                      ref fPPenetration,
                      ref fMPenetration,
                      ref fPLeech,
                      ref fMLeech,
                      ref fSpeed,
                      ref fSkill1CD,
                      ref fSkill2CD,
                      ref fSkill3CD,
                      ref fSkill4CD,
                      ref fSkill5CD,
                      ref fSkill6CD,
                      ref eBuffType,
                      ref eNumType);
    }

    // 计算BUFF
    private void CalculateBuff(ref float fDamage,
                               ref float fPOffDamage,
                               ref float fMOffDamage,
                               ref float fCure,
                               ref float fPAttack,
                               ref float fMAttack,
                               ref float fPDefence,
                               ref float fMDefence,
                               ref float fPRealDamageRatio,
                               ref float fMRealDamageRatio,
                               ref float fPCrit,
                               ref float fMCrit,
                               ref float fPPenetration,
                               ref float fMPenetration,
                               ref float fPLeech,
                               ref float fMLeech,
                               ref float fSpeed,
                               ref float fSkill1CD,
                               ref float fSkill2CD,
                               ref float fSkill3CD,
                               ref float fSkill4CD,
                               ref float fSkill5CD,
                               ref float fSkill6CD,
                               ref EBuffType eBuffType,
                               ref ENumType eNumType)
    {
        // 设置BUFF类型
        eBuffType = m_pBuffInfo.Type;
        // Types not listed here, and the empty cases, change nothing, but still mark the buff as
        // spelled and can still end it below.
        switch (m_pBuffInfo.Type)
        {
            case EBuffType.EBT_PDamage:
                {
                    // 计算伤害
                    float fDDelta = CalcPDamage(ref fPOffDamage, ref eNumType);
                    // Scales by the talent ratio between the two actors; the off-damage already
                    // added inside CalcPDamage is not scaled.
                    fDDelta *= NGlobal.MGame.TalentPackage.DamageRatioByTalent(m_pFrom, m_pTo);
                    // 添加伤害
                    fDamage += fDDelta;
                }
                break;

            case EBuffType.EBT_MDamage:
                {
                    // 计算伤害
                    float fDDelta = CalcMDamage(ref fMOffDamage, ref eNumType);
                    fDDelta *= NGlobal.MGame.TalentPackage.DamageRatioByTalent(m_pFrom, m_pTo);
                    // 添加伤害
                    fDamage += fDDelta;
                }
                break;

            case EBuffType.EBT_IDamage:
                {
                    // 计算伤害
                    float fDDelta = CalcIDamage(ref fPOffDamage, ref eNumType);
                    fDDelta *= NGlobal.MGame.TalentPackage.DamageRatioByTalent(m_pFrom, m_pTo);
                    // 添加伤害
                    fDamage += fDDelta;
                }
                break;

            case EBuffType.EBT_NPDamage:
                {
                    // 计算伤害
                    float fDDelta = CalcNDamage(m_pFrom.PAttack);
                    fDDelta *= NGlobal.MGame.TalentPackage.DamageRatioByTalent(m_pFrom, m_pTo);
                    // 添加伤害
                    fDamage += fDDelta;
                }
                break;

            case EBuffType.EBT_NMDamage:
                {
                    // 计算伤害
                    float fDDelta = CalcNDamage(m_pFrom.MAttack);
                    fDDelta *= NGlobal.MGame.TalentPackage.DamageRatioByTalent(m_pFrom, m_pTo);
                    // 添加伤害
                    fDamage += fDDelta;
                }
                break;

            // Heal amount comes from CalcHeal and is added to the cure total.
            case EBuffType.EBT_Heal:
                {
                    // 计算治疗
                    float fDDelta = CalcHeal();
                    fCure += fDDelta;
                }
                break;

            case EBuffType.EBT_FastHeal:
                {
                    CalcFastHeal(ref fCure);
                }
                break;

            case EBuffType.EBT_FastDamage:
                {
                    CalcFastDamage(ref fDamage);
                }
                break;

            case EBuffType.EBT_GlobalHeal:
                {
                    CalcGlobalHeal(ref fCure);
                }
                break;

            // This type writes only to the second skill's cooldown accumulator.
            case EBuffType.EBT_CD:
                {
                    CalcCD(ref fSkill2CD);
                }
                break;

            // Add and plain variants share one formula; the bias term scales with the source's
            // physical attack.
            case EBuffType.EBT_ModifyPAttackAdd:
            case EBuffType.EBT_ModifyPAttack:
                {
                    CalcModifyEqua0(ref fPAttack, m_pFrom.PAttack);
                }
                break;

            case EBuffType.EBT_ModifyMAttackAdd:
            case EBuffType.EBT_ModifyMAttack:
                {
                    CalcModifyEqua0(ref fMAttack, m_pFrom.MAttack);
                }
                break;

            case EBuffType.EBT_ModifyPDefenceAdd:
            case EBuffType.EBT_ModifyPDefence:
                {
                    CalcModifyEqua0(ref fPDefence, m_pFrom.PDefence);
                }
                break;

            case EBuffType.EBT_ModifyMDefenceAdd:
            case EBuffType.EBT_ModifyMDefence:
                {
                    CalcModifyEqua0(ref fMDefence, m_pFrom.MDefence);
                }
                break;

            // Crit, penetration and leech modifiers use the source's physical or magic attack as
            // the bias for the V3 term.
            case EBuffType.EBT_ModifyPCrit:
                {
                    CalcModifyEqua0(ref fPCrit, m_pFrom.PAttack);
                }
                break;

            case EBuffType.EBT_ModifyMCrit:
                {
                    CalcModifyEqua0(ref fMCrit, m_pFrom.MAttack);
                }
                break;

            case EBuffType.EBT_ModifyPPenetration:
                {
                    CalcModifyEqua0(ref fPPenetration, m_pFrom.PAttack);
                }
                break;

            case EBuffType.EBT_ModifyMPenetration:
                {
                    CalcModifyEqua0(ref fMPenetration, m_pFrom.MAttack);
                }
                break;

            case EBuffType.EBT_ModifyPLeech:
                {
                    CalcModifyEqua0(ref fPLeech, m_pFrom.PAttack);
                }
                break;

            case EBuffType.EBT_ModifyMLeech:
                {
                    CalcModifyEqua0(ref fMLeech, m_pFrom.MAttack);
                }
                break;

            // Real-damage ratios are scaled rather than added; see CalcModifyEqua1.
            case EBuffType.EBT_ModifyPOff:
                {
                    CalcModifyEqua1(ref fPRealDamageRatio);
                }
                break;

            case EBuffType.EBT_ModifyMOff:
                {
                    CalcModifyEqua1(ref fMRealDamageRatio);
                }
                break;

            // Both speed types go through the same first-spell and revert logic.
            case EBuffType.EBT_ModifySpeed:
            case EBuffType.EBT_ModifySpeed2:
                {
                    CalcModifySpeed(ref fSpeed);
                }
                break;

            // These types make no numeric change here; they still count as spelled and end when
            // the duration runs out.
            case EBuffType.EBT_Immune:
            case EBuffType.EBT_ImmuneTag:
            case EBuffType.EBT_Immune2:
            case EBuffType.EBT_Immune3:
                {
                }
                break;

            case EBuffType.EBT_Debuff:
                {
                }
                break;

            case EBuffType.EBT_StunWhenClashed:
                {
                    CalcStunWhenClashed();
                }
                break;

            case EBuffType.EBT_Move:
                {
                    CalcBlowAway();
                }
                break;

            case EBuffType.EBT_Teleport:
                {
                    CalcTeleport();
                }
                break;

            case EBuffType.EBT_Shake:
                {
                    CalcCamShake();
                }
                break;

            case EBuffType.EBT_Scene:
                {
                    // V1 to V4 are truncated to 1-based scene numbers. For example V1 = 2
                    // activates m_pActorScenes[1]; a value of 0 matches no scene.
                    int iVar1 = (int)m_fV1;
                    int iVar2 = (int)m_fV2;
                    int iVar3 = (int)m_fV3;
                    int iVar4 = (int)m_fV4;

                    for (int ii = 0; ii < NGlobal.BFBake.m_pActorScenes.Length; ++ii)
                    {
                        int iScene = ii + 1;
                        if (iScene == iVar1 || 
                            iScene == iVar2 ||
                            iScene == iVar3 ||
                            iScene == iVar4)
                        {
                            NGlobal.BFBake.m_pActorScenes[ii].Active = true;
                        }
                    }
                }
                break;

            case EBuffType.EBT_Visible:
                {
                    // V1 works as a boolean, with anything above 0.5 meaning visible; heroes also
                    // show or hide their decorations to match.
                    bool bVisible = (m_fV1 > 0.5f);
                    m_pTo.SetVisible(bVisible);
                    if (m_pTo is NActorHero)
                    {
                        NActorHero pAH = m_pTo as NActorHero;
                        pAH.ShowDecorate(bVisible);
                    }
                }
                break;

            case EBuffType.EBT_DropAnger:
                {
                    // V1 is a total spread over all attackers, truncated per attacker. Example: V1
                    // = 10 with 3 attackers gives 3 drops each, 9 in all.
                    int iTotal = NGlobal.MPhase.ActorGroup.AttackList.Count;
                    int iAngerTimes = (int)(m_fV1 / (float)iTotal);
                    foreach (NActor pAttack in NGlobal.MPhase.ActorGroup.AttackList)
                    {
                        for (int ii = 0; ii < iAngerTimes; ++ii)
                        {
                            // Each drop starts at the source's position and is given to the
                            // attacker being looped over.
                            NGlobal.MDrop.DropItem(NConstValue.AngerTypeAttack1, NConstValue.AngerID,
                                                        m_pFrom.transform.position, pAttack);
                        }
                    }
                }
                break;


            case EBuffType.EBT_Stun:
            case EBuffType.EBT_Stun2:
            case EBuffType.EBT_Stun3:
                {
                    // The status flag is on while applying and off in the revert pass; the same
                    // holds for the silence, grounded and charm cases below.
                    m_pTo.Stun = (!m_bRevert);
                }
                break;

            case EBuffType.EBT_Silence:
            case EBuffType.EBT_Silence2:
                {
                    m_pTo.Silence = (!m_bRevert);
                }
                break;

            case EBuffType.EBT_Grounded:
            case EBuffType.EBT_Grounded2:
                {
                    m_pTo.Grounded = (!m_bRevert);
                }
                break;

            case EBuffType.EBT_Charm:
            case EBuffType.EBT_Charm2:
                {
                    m_pTo.Charm = (!m_bRevert);
                }
                break;

            case EBuffType.EBT_Taunt:
                {
                    // Revert clears the taunt and turns the model back to its original rotation;
                    // applying makes the source the taunt target and turns the model to face it.
                    if (m_bRevert)
                    {
                        m_pTo.Taunt = false;
                        m_pTo.TauntActor = null;
                        iTween.RotateTo(m_pTo.ModelGO, m_pTo.OrigQuat.eulerAngles,
                                        NGlobal.ParameterInfo.DirRotateTime);
                    }
                    else
                    {
                        m_pTo.Taunt = true;
                        m_pTo.TauntActor = m_pFrom;
                        iTween.LookTo(m_pTo.ModelGO, m_pFrom.transform.position,
                                        NGlobal.ParameterInfo.DirRotateTime);
                    }
                }
                break;

            case EBuffType.EBT_Invisible:
                {
                }
                break;

            case EBuffType.EBT_Invincible:
                {
                }
                break;
        }

        // 数据统计
        if (null != m_pSA)
        {
            // Receives the running totals, which include any amounts added before this buff in the
            // same pass.
            m_pSA.StatisticData(fDamage, fCure, fPOffDamage, fMOffDamage);
        }

        // 设置BUFF发动一次, 并记录合数
        m_bSpell = true;
        // Stays true for the object's lifetime, so Modify buffs never re-add their amount on later
        // turns.
        m_bSpellOnce = true;
        // 持续回合结束
        if (0 == m_iTurnCount)
        {
            // Bit 64 of the type value marks types that need an undo pass. m_bEnd is set before
            // the nested call, so when the nested call reaches this block again its m_bEnd check
            // stops a second revert.
            m_bRevert = (0 < ((int)m_pBuffInfo.Type & 64));
            if (m_bRevert && !m_bEnd)
            {
                m_bEnd = true;
                CalculateBuff(ref fDamage,
                              ref fPOffDamage,
                              ref fMOffDamage,
                              ref fCure,
                              ref fPAttack,
                              ref fMAttack,
                              ref fPDefence,
                              ref fMDefence,
                              ref fPRealDamageRatio,
                              ref fMRealDamageRatio,
                              ref fPCrit,
                              ref fMCrit,
                              ref fPPenetration,
                              ref fMPenetration,
                              ref fPLeech,
                              ref fMLeech,
                              ref fSpeed,
                              ref fSkill1CD,
                              ref fSkill2CD,
                              ref fSkill3CD,
                              ref fSkill4CD,
                              ref fSkill5CD,
                              ref fSkill6CD,
                              ref eBuffType,
                              ref eNumType);
            }
            else
            {
                // Non-revertible types just end here.
                m_bEnd = true;
            }
        }
    }

    // 计算物理伤害
    private float CalcPDamage(ref float fOffDamage, ref ENumType eNumType)
    {
        // Physical damage uses the C1 defence weight, the C3 crit scale and C7 as the default crit
        // multiplier; magic damage uses C2, C4 and C8.
        float fFromSkillAttack = CalcSkillAttack(m_pFrom.PAttack);
        bool bCrit = false; // 是否有暴击
        float fDam = CalcBasicDamage(m_pFrom.PPenetration,
                                     m_pFrom.PCrit,
                                     fFromSkillAttack,
                                     m_pTo.ActorInfo.ClassType,
                                     m_pTo.PDefence,
                                     m_pTo.PRealDamageRatio,
                                     m_fC1, m_fC3, m_fC7,
                                     NGlobal.CustomRandom.PDamageCritRatioRnd,
                                     ref bCrit, ref fOffDamage);
        // Leech heals the source from the final damage, and only when the amount exceeds MinE.
        float fLchDam = CalcLeech(m_pFrom.PLeech, fDam);
        if (NConstValue.MinE < fLchDam)
        {
            m_pFrom.Leech(fLchDam);
        }
        if (bCrit)
        {
            eNumType = ENumType.ENT_Crit;
        }
        return fDam;
    }

    // 计算魔法伤害
    private float CalcMDamage(ref float fOffDamage, ref ENumType eNumType)
    {
        // Same path as CalcPDamage, with the magic stats and constants.
        float fFromSkillAttack = CalcSkillAttack(m_pFrom.MAttack);
        bool bCrit = false; // 是否有暴击
        float fDam = CalcBasicDamage(m_pFrom.MPenetration,
                                     m_pFrom.MCrit,
                                     fFromSkillAttack,
                                     m_pTo.ActorInfo.ClassType,
                                     m_pTo.MDefence,
                                     m_pTo.MRealDamageRatio,
                                     m_fC2, m_fC4, m_fC8,
                                     NGlobal.CustomRandom.MDamageCritRatioRnd,
                                     ref bCrit, ref fOffDamage);
        float fLchDam = CalcLeech(m_pFrom.MLeech, fDam);
        if (NConstValue.MinE < fLchDam)
        {
            m_pFrom.Leech(fLchDam);
        }
        if (bCrit)
        {
            eNumType = ENumType.ENT_Crit;
        }
        return fDam;
    }

    // 计算中立伤害
    private float CalcIDamage(ref float fOffDamage, ref ENumType eNumType)
    {
        // Uses the source's raw physical attack instead of the skill attack, and applies no leech.
        bool bCrit = false;
        float fDam = CalcBasicDamage(m_pFrom.PPenetration,
                                     m_pFrom.PCrit,
                                     m_pFrom.PAttack,
                                     m_pTo.ActorInfo.ClassType,
                                     m_pTo.PDefence,
                                     m_pTo.PRealDamageRatio,
                                     m_fC1, m_fC3, m_fC7,
                                     NGlobal.CustomRandom.IDamageCritRatioRnd,
                                     ref bCrit, ref fOffDamage);
        if (bCrit)
        {
            eNumType = ENumType.ENT_Crit;
        }
        return fDam;
    }

    // 计算中立伤害
    private float CalcNDamage(float fAttack)
    {
        // Ignores defence: skill attack times V3. Example: skill attack 300 and V3 0.5 give 150.
        float fDam = CalcSkillAttack(fAttack) * m_fV3;
        float fTmp = fDam;
        return fTmp;
    }

    // 吸血量
    private float CalcLeech(float fLeech, float fDamage)
    {
        // Leech share is C5 times the leech stat over the target's level, capped at 1. Example: C5
        // 0.1, leech 50 and level 10 give 0.5, so half the damage.
        float fClamp = m_fC5 * fLeech / (float)m_pTo.Level;
        fClamp = (1.0f <= fClamp) ? 1.0f : fClamp;
        return fClamp * fDamage;
    }

    private void CalcFastHeal(ref float fCure)
    {
        // Chooses the target's own side, so the heal counts every actor on that side.
        EActorSide eAS = m_pTo.ActorSide;
        List<NActor> pAL = ((int)eAS == (int)EActorSide.EAS_Attack) ?
                            NGlobal.MPhase.ActorGroup.AttackList : NGlobal.MPhase.ActorGroup.DefenceList;

        foreach (NActor pActor in pAL)
        {
            // Adds V1 of each actor's original HP. Example: two actors with 1000 and 500 HP and V1
            // 0.1 give 150.
            fCure += pActor.OrigHP * m_fV1;
        }
    }

    private void CalcFastDamage(ref float fDamage)
    {
        // Adds V1 of the target's original HP only when the target is in the defence list.
        foreach (NActor pActor in NGlobal.MPhase.ActorGroup.DefenceList)
        {
            if (pActor.Equals(m_pTo))
            {
                fDamage += m_pTo.OrigHP * m_fV1;
            }
        }
    }

    private void CalcGlobalHeal(ref float fCure)
    {
        // Lost HP of the attack side is split evenly across attackers, scaled by V1, and the
        // source's RecoverHP is added. Example: 600 lost, 3 attackers, V1 0.5 and RecoverHP 20
        // give 120.
        float fLostHP = NGlobal.MPhase.SumAttackHP - NGlobal.MPhase.CurAttackHP;
        fCure += fLostHP / (float)(NGlobal.MPhase.ActorGroup.AttackList.Count) * m_fV1 + m_pFrom.RecoverHP;
    }

    // CD
    private void CalcCD(ref float fCD)
    {
        // Cooldown change is V1 times the source's RecoverCD plus the flat V2.
        fCD += m_fV1 * m_pFrom.RecoverCD + m_fV2;
    }

    // 移动速度加成
    /// <param name="fV1">比例</param> */
    public static Vector2 CalcModifySpeed(Vector2 vVelocity, float fV1)
    {
        // Scales velocity by one plus the ratio. Example: 0.2 gives 1.2 times the speed.
        vVelocity *= (1 + fV1);
        return vVelocity;
    }

    // 修改速度
    private void CalcModifySpeed(ref float fSpeed)
    {
        // The added amount is V1 of the target's speed at first application; revert subtracts that
        // stored amount even if the speed has changed since.
        if (!m_bRevert)
        {
            if (!m_bSpellOnce)
            {
                m_fModifyVal = m_pTo.Speed * m_fV1;
                fSpeed += m_fModifyVal;
            }
        }
        else
        {
            fSpeed -= m_fModifyVal;
        }
    }

    // 修改等于式0
    private void CalcModifyEqua0(ref float fVar, float fBiasVar)
    {
        if (!m_bRevert)
        {
            if (!m_bSpellOnce)
            {
                // Flat V1, plus V2 per skill level, plus V3 of the bias stat. Example: V1 10, V2
                // 2, level 3, V3 0.5 and bias 100 give 10 + 6 + 50 = 66.
                m_fModifyVal = m_fV1 + m_fV2 * m_iSkillLevel + m_fV3 * fBiasVar;
                fVar += m_fModifyVal;
            }
        }
        else
        {
            fVar -= m_fModifyVal;
        }
    }

    // 修改等于式1
    private void CalcModifyEqua1(ref float fVar)
    {
        if (!m_bRevert)
        {
            if (!m_bSpellOnce)
            {
                // Multiplies by one minus V1, and revert divides by the same factor. Example: V1
                // 0.3 scales by 0.7, and revert divides by 0.7.
                m_fModifyVal = 1.0f - m_fV1;
                fVar *= m_fModifyVal;
            }
        }
        else
        {
            // A zero factor, from V1 = 1, cannot be divided out, so the value is set to 0 and an
            // error is logged.
            if (NExtension.NEquals(m_fModifyVal, 0.0f))
            {
                NDebug.LogError("{0} buff divide value is zero!", new object[] { m_pBuffInfo.ID });
                fVar = 0;
                return;
            }
            fVar /= m_fModifyVal;
        }
    }
    

    // 击飞BUFF
    struct STu
    {
        public Vector3 m_vHeight;
        public float m_fJumpUpTime;
        public float m_fJumpDownTime;
        public float m_fDown;
    };

    // 计算击飞BUFF
    /// <param name="fV1">高度, 抛物线高度</param>
    /// <param name="fV2">抛物线上升时间</param>
    /// <param name="fV3">上升下降之间时间间隔</param>
    /// <param name="fV4">抛物线下降时间</param> */
    private void CalcBlowAway()
    {
        // 保存当前的坐标Y值
        Vector3 v = m_pTo.SubModelGO.transform.position;
        v.y = 0.0f;

        // 向上移动
        Hashtable args = new Hashtable();
        // Both tweens move SubModelGO in local space: the first rises to height V1 over V2
        // seconds, and the second waits V3 seconds from this call, then returns to zero over V4
        // seconds.
        args.Add("position", new Vector3(0.0f, m_fV1, 0.0f));
        args.Add("time", m_fV2);
        args.Add("easeType", iTween.EaseType.easeOutCubic);
        args.Add("islocal", true);
        iTween.MoveTo(m_pTo.SubModelGO, args);

        // 向下移动
        Hashtable args2 = new Hashtable();
        args2.Add("position", Vector3.zero);
        args2.Add("delay", m_fV3);
        args2.Add("time", m_fV4);
        args2.Add("easeType", iTween.EaseType.easeInCubic);
        args2.Add("islocal", true);
        iTween.MoveTo(m_pTo.SubModelGO, args2);
    }

    // 镜头震动
    private void CalcCamShake()
    {
        // Shakes the main camera with per-axis amounts V1 to V3 for V4 seconds; the coroutine runs
        // on the target actor and puts the camera back after the same time.
        iTween.ShakePosition(Camera.main.gameObject,
                                new Vector3(m_fV1, m_fV2, m_fV3), m_fV4);
        m_pTo.StartCoroutine(CameraBackToOrig(m_fV4));
    }

    // 镜头回到当前位置
    private IEnumerator CameraBackToOrig(float fWaitTime)
    {
        // Waits out the shake, then snaps the camera to the phase's stored position.
        yield return new WaitForSeconds(fWaitTime);

        // 回到原有位置
        Camera.main.transform.position = NGlobal.MPhase.CameraPos;
    }

    // 战士大招前冲
    /// <param name="fV1">冲刺速度*/
    private void CalcTeleport()
    {
        // Moves only when the squared distance to the buff position exceeds MaxE; the end point
        // stops MaxE short of that position along the line from the source, with V1 as the speed.
        float fDist = (m_vPos - m_pFrom.transform.position).sqrMagnitude;
        if (fDist > NConstValue.MaxE)
        {
            Vector3 v = (m_vPos - m_pFrom.transform.position).normalized;
            Vector3 vendVec = m_vPos - v.normalized * NConstValue.MaxE;
            m_pFrom.Teleport(v.ToV2(), vendVec, m_fV1);
        }
    }

    private void CalcStunWhenClashed()
    {
        
    }

    // 计算治疗BUFF
    /// <param name="fV1">治疗基础值
    /// <param name="fV2">每级治疗增加值
    /// <param name="fV3">法强系数*/
    public float CalcHeal()
    {
        // Example: V1 50, V2 10, level 2, V3 0.5 and magic attack 200 give 50 + 20 + 100 = 170.
        float fCure = m_fV1 + m_fV2 * m_iSkillLevel + m_fV3 * m_pFrom.MAttack;
        return fCure;
    }

    // 计算技能攻击
    private float CalcSkillAttack(float fFromBaseAttack)
    {
        // Level 1 adds no per-level bonus. Example: V1 100, V2 20, level 3, base attack 200 and C9
        // 0.8 give 100 + 40 + 160 = 300.
        float fFAttack = m_fV1 + (m_iSkillLevel - 1) * m_fV2 + fFromBaseAttack * m_fC9;
        return fFAttack;
    }

    // 计算伤害基础函数
    private float CalcBasicDamage(
        float fFromPenetration,
        float fFromCrit,
        float fFromSkillAttack,
        EClassType eClassType,
        float fToDefence,
        float fToRealDamageRatio,
        float fC1, float fC2, float fC3,
        float fCritRndNum,
        ref bool bCrit, ref float fOffDamage)
    {
        // Defence minus penetration, floored to MinE when not positive so the divisor below keeps
        // a positive defence term.
        float fReduceDef = fToDefence - fFromPenetration;
        fReduceDef = (fReduceDef > 0.0f) ? fReduceDef : NConstValue.MinE;
        // Attack squared over attack plus weighted defence, times V3. Example: attack 300, weight
        // 4, defence 50 and V3 1 give 90000 / 500 = 180.
        float fDam = (fFromSkillAttack * fFromSkillAttack) /
            (fFromSkillAttack + fC1 * fReduceDef) * m_fV3;
        // Class and game-type bonuses multiply together when both are present.
        if (m_pToClassDict.ContainsKey(eClassType))
        {
            fDam *= (1.0f + m_pToClassDict[eClassType]);
        }
        if (m_pToGameDict.ContainsKey(m_eGameType))
        {
            fDam *= (1.0f + m_pToGameDict[m_eGameType]);
        }
        // When game-type bit 32 is set, the HP threshold checks the whole opposing side's HP
        // ratio; otherwise it checks the target's own. Example: threshold 0.3 and bonus 0.5 at 25%
        // HP scale damage by 1.5.
        if (0 < ((int)m_eGameType & 32))
        {
            float fCurHP = ((int)m_pFrom.ActorSide == (int)EActorSide.EAS_Attack) ?
                            NGlobal.MPhase.CurDefenceHP : NGlobal.MPhase.CurAttackHP;
            float fSumHP = ((int)m_pFrom.ActorSide == (int)EActorSide.EAS_Attack) ?
                            NGlobal.MPhase.SumDefenceHP : NGlobal.MPhase.SumAttackHP;
            float fHPRatio = fCurHP / fSumHP;
            if (fHPRatio <= m_pHPRatioDamage[0])
            {
                fDam *= (1.0f + m_pHPRatioDamage[1]);
            }
        }
        else
        {
            float fHPRatio = m_pTo.HP / m_pTo.OrigHP;
            if (fHPRatio <= m_pHPRatioDamage[0])
            {
                fDam *= (1.0f + m_pHPRatioDamage[1]);
            }
        }

        // 造成伤害
        float fTmp = fDam * (Mathf.Clamp01(fToRealDamageRatio));
        // 逃出的伤害
        fOffDamage += fDam - fTmp;

        // Crit chance is the crit scale times the crit stat over the reduced defence, capped at 1.
        // Example: 0.1 × 100 / 50 = 0.2, a crit when the random number is 0.2 or less.
        float fCritRatio = Mathf.Min(1.0f, fReduceDef > 0 ? (fC2 * fFromCrit / fReduceDef) : 1.0f);
        bCrit = fCritRatio >= fCritRndNum;
        if (bCrit)
        {
            float fCritVar = 1.0f;
            // A multiplier for the current game type takes priority over the constant passed in.
            if(m_pGameTypeCritRatioDict.ContainsKey(m_eGameType))
            {
                fCritVar = m_pGameTypeCritRatioDict[m_eGameType];
            }
            else
            {
                fCritVar = fC3;   
            }
            fTmp *= fCritVar;
        }
        // Off-damage was taken before the crit, so only the returned value includes the crit
        // multiplier.
        return fTmp;
    }
}
