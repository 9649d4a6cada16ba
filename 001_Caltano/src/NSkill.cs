/*
 * Abstract base for skill components attached to an actor. Init stores the owner, ID and level,
 * which derived skills use through the properties. The effect helpers rotate a spawned effect to
 * face a direction and pass the owner's size type and actor points to the effect manager. The
 * static parser turns an action string into NActionInfo entries.
 */
using UnityEngine;
using System;
using System.Linq;

/// <summary>
/// 技能类
/// </summary>
public abstract class NSkill : MonoBehaviour
{
    #region 属性
    /// <summary>
    /// 技能持有者
    /// </summary>
    protected NActor m_pFrom;
    /// <summary>
    /// 技能ID
    /// </summary>
    protected int m_iID;
    /// <summary>
    /// 技能等级
    /// </summary>
    protected int m_iLevel;

    /// <summary>
    /// 技能持有者
    /// </summary>
    public NActor Owner
    {
        get { return m_pFrom; }
    }
    /// <summary>
    /// 技能ID
    /// </summary>
    public int ID
    {
        set { m_iID = value; }
        get { return m_iID; }
    }
    /// <summary>
    /// 技能等级
    /// </summary>
    public int Level
    {
        set { m_iLevel = value; }
        get { return m_iLevel; }
    }
    #endregion
    /// <summary>
    /// The base stores only the owner, ID and level; pInfo and fCD are left for overrides to use.
    /// </summary>
    public virtual void Init(NActor pFrom, int iID, NDataElement pInfo, float fCD = 0, int iLevel = 0)
    {
        m_pFrom = pFrom;
        m_iID = iID;
        m_iLevel = iLevel;
    }

    /// <summary>
    /// Entries are separated by ';' and each one is "id:type", where type is parsed by Enum.Parse
    /// as an EActionType. Entries with id 0 or type EAT_None are dropped. For example,
    /// "10:EAT_Hit;0:EAT_Hit" yields one NActionInfo(10, EAT_Hit). Null or empty input returns null
    /// rather than an empty array. A non-numeric id or unknown type throws, and an entry without
    /// ':' throws on s2[1].
    /// </summary>
    public static NActionInfo[] String2NActionInfos(string sValue)
    {
        
        if (string.IsNullOrEmpty(sValue)) { return null; }
        var pArray = sValue.Split(';')                                                                  // 动作字符串，如10:1,20,30;1:0,5,6
                                  .Select(s0 => new { s1 = s0, s2 = s0.Split(':') })                    // 选择冒号字符串,拿10:1,20,30
                                  .Select(a => new { s3 = a, i = int.Parse(a.s2[0]) })                  // int 10
                                  .Select(a => new { s4 = a, e = (EActionType)Enum.Parse(typeof(EActionType), a.s3.s2[1]) })  //  EActionType.EAT_Hit
                                  .Where(a => (a.s4.i != 0) && (a.e != EActionType.EAT_None))           // 选择动作ID和Type都不为EAT_None的
                                  .Select(a => new NActionInfo(a.s4.i, a.e));

        return pArray.ToArray();
    }
    /// <summary>
    /// 产生特效（用Owner的方向，如技能飞行方向等指定面向使用）
    /// </summary>
    /// <param name="sEffect"></param>
    protected NEffectAssemble PlayEffect(string sEffect)
    {
        var vQuat = Quaternion.identity;
        // Quaternion.LookRotation needs a non-zero vector, so a zero direction keeps the identity
        // rotation.
        if (m_pFrom.Dir != Vector2.zero) { vQuat = Quaternion.LookRotation(m_pFrom.Dir.ToV3(0)); }
        return NGlobal.MEffect.PlayEffect(m_pFrom.transform, sEffect, m_pFrom.SizeType, vQuat, m_pFrom.ActorPoints);
    }
    /// <summary>
    /// 产生特效
    /// </summary>
    /// <param name="sEffect"></param>
    /// <param name="pParent"></param>
    protected NEffectAssemble PlayEffect(string sEffect, Transform pParent, Vector2 vDir)
    {
        var vQuat = Quaternion.identity;
        if (vDir != Vector2.zero) { vQuat = Quaternion.LookRotation(vDir.ToV3(0)); }
        // Only the parent and direction come from the caller; size type and actor points are still
        // the owner's.
        return NGlobal.MEffect.PlayEffect(pParent, sEffect, m_pFrom.SizeType, vQuat, m_pFrom.ActorPoints);
    }
    /// <summary>
    /// 产生音效
    /// </summary>
    /// <param name="sAudio"></param>
    protected void PlayAudio(string sAudio)
    {
        // Every skill sound is played as the EAT_AudioClip audio type.
        NGlobal.MAudio.PlayAudio(sAudio, EAudioType.EAT_AudioClip);
    }
}
