/*
 * Reads hero configuration rows from CSV elements into NHeroInfo and resolves each configured
 * skill group through NGlobal.SkillInfoList into the skill IDs used at runtime; NHeroInfoList
 * loads these rows under the "HeroInfo" tag. LoadData must run first, because it fills the skill
 * slots, stats and anger table that every getter and PreBake read. The three write-only Active
 * flags are read only by PreBake, so they must be set before it runs for the passive, J and F
 * skills' effects, audio and summons to be gathered into the shared lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.norbelio.common.proto.client;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// 英雄信息
/// </summary>
public class NHeroInfo : NActorInfo
{
  /// <summary>
  /// These three write-only flags are read only by PreBake and start as false, so unless they are
  /// set beforehand PreBake skips the F, J and passive skill assets.
  /// </summary>
  public bool ActiveFSkill { set { m_bActiveFSkill = value; } }
  public bool ActiveJSkill { set { m_bActiveJSkill = value; } }
  public bool ActivePSkill { set { m_bActivePSkill = value; } }

  public int IntroduceId
  {
    get
    {
      int id = NUtils.NumberOffset(ID, 2) + ID;
      return id;
    }
  }

  public float Scale
  {
    get { return m_fScale; }
  }

  private float m_fScale = 1f;

  private float[] m_pASkillCDs;

  /// <summary>
  /// 普攻冷却。
  /// </summary>
  public float[] ASkillCDs
  {
    get { return m_pASkillCDs; }
  }

  /// <summary>
  /// Taken from the first entry of the group found under OrigASkillID; PreBake uses it as the key
  /// into ASkillInfoList.
  /// </summary>
  private int m_iASkillID;

  /// <summary>
  /// 普通攻击ID
  /// </summary>
  public int ASkillID
  {
    get { return m_iASkillID; }
  }

  /// <summary>
  /// Taken from the first entry of the group found under OrigPSkillID; PreBake uses it as the key
  /// into PSkillInfoList.
  /// </summary>
  private int m_iPSkillID;

  /// <summary>
  /// 被动技能ID
  /// </summary>
  public int PSkillID
  {
    get { return m_iPSkillID; }
  }

  private int m_iJSkillID;
  private int m_iFSkillID;
  private int m_iAttackID;

  /// <summary>
  /// 主动技能原ID
  /// </summary>
  private int m_iOrigASkillID;

  /// <summary>
  /// 被动技能ID
  /// </summary>
  private int m_iOrigPSkillID;

  /// <summary>
  /// 主动技能原ID
  /// </summary>
  public int OrigASkillID
  {
    get { return m_iOrigASkillID; }
  }

  public int OrigPSkillID
  {
    get { return m_iOrigPSkillID; }
  }

  /// <summary>
  /// J技能ID
  /// </summary>
  public int JSkillID
  {
    get { return m_iJSkillID; }
  }

  public int FSkillID
  {
    get { return m_iFSkillID; }
  }

  /// <summary>
  /// Combo技能ID
  /// </summary>
  public int AttackID
  {
    get { return m_iAttackID; }
  }

  private int[] m_pJSkillIDs;
  private int[] m_pFSkillIDs;
  private int[] m_pAttackIDs;
  /// <summary>
  /// LoadData fills these four slots with the configured, unresolved group IDs: index 0 F, 1 J, 2
  /// A, 3 P. A slot stays 0 when its tag is 0 or absent, and AttackID has no slot.
  /// </summary>
  private int[] m_pSkillIDs;

  /// <summary>
  /// J技能IDs
  /// </summary>
  public int[] JSkillIDs
  {
    get { return m_pJSkillIDs; }
  }

  public int[] FSkillIDs
  {
    get { return m_pFSkillIDs; }
  }

  /// <summary>
  /// Combo技能IDs
  /// </summary>
  public int[] AttackIDs
  {
    get { return m_pAttackIDs; }
  }

  private float m_fAttrDamage;
  private float m_fAttrHP;
  private float m_fAttrDefence;
  private float m_fAttrSpeed;

  /// <summary>
  /// 伤害
  /// </summary>
  public float AttrDamage
  {
    get { return m_fAttrDamage; }
  }

  /// <summary>
  /// 生命
  /// </summary>
  public float AttrHP
  {
    get { return m_fAttrHP; }
  }

  /// <summary>
  /// 防御
  /// </summary>
  public float AttrDefence
  {
    get { return m_fAttrDefence; }
  }

  /// <summary>
  /// 速度
  /// </summary>
  public float AttrSpeed
  {
    get { return m_fAttrSpeed; }
  }

  /// <summary>
  /// 职业
  /// </summary>
  public string ClassName
  {
    // The language key is 1000 plus the class type's enum value, so a class type of 3 reads key
    // 1003.
    get { return NManagerLanguage.TextByKeyAndValue(1000 + (int)m_eClassType); }
  }

  private bool m_bActiveFSkill;
  private bool m_bActiveJSkill;
  private bool m_bActivePSkill;
  private int m_iAIID;

  /// <summary>
  /// 表示AI的ID
  /// </summary>
  public int AIID
  {
    get
    {
      return m_iAIID;
    }
  }

  private bool m_bShowTrack;

  /// <summary>
  /// 是否显示轨迹
  /// </summary>
  public bool ShowTrack
  {
    get { return m_bShowTrack; }
  }

  private bool m_bShowEndPoint;

  /// <summary>
  /// Is show end point
  /// </summary>
  public bool ShowEndPoint
  {
    get { return m_bShowEndPoint; }
  }

  private string m_authorization = string.Empty;

  public string Authorization
  {
    get
    {
      return m_authorization;
    }
  }

  /// <summary>
  /// 根据类型获取对应的技能ID
  /// </summary>
  public int SkillIdByType(ESkillType skillType)
  {
    // Indexes the slot array by the enum's integer value, so it returns the configured group ID
    // rather than a resolved one. The array is null until LoadData has run, and only enum values 0
    // through 3 are in range.
    return m_pSkillIDs[(int)skillType];
  }

  private Dictionary<int, int> m_pChangeAngerDict;

  /// <summary>
  /// 获取就怒配置
  /// </summary>
  public Dictionary<int, int> ChangeAngerDict
  {
    get { return m_pChangeAngerDict; }
  }

  private float m_fStateFirstAttackSpeed;

  public float StateFirstAttackSpeed
  {
    get { return m_fStateFirstAttackSpeed; }
  }

  public override void LoadData(NCSVElement pElement)
  {
    base.LoadData(pElement);

    // The array is recreated on every load, so slots from an earlier load never carry over.
    m_pSkillIDs = new int[4];
    m_fScale = NCSVHelper.ReadOneTag("Scale", pElement, m_fScale);
    m_pASkillCDs = NCSVHelper.ReadOneTag("ASkillCD", pElement, string.Empty).ToFs(',');
    m_iOrigASkillID = NCSVHelper.ReadOneTag("ASkillID", pElement, m_iOrigASkillID);
    // Zero means no normal attack is configured, which leaves both the slot and the resolved ID at
    // 0 so that PreBake skips it.
    if (m_iOrigASkillID != 0)
    {
      m_pSkillIDs[2] = m_iOrigASkillID;
      var info = NGlobal.SkillInfoList[m_iOrigASkillID];
      if (info == null)
      {
        // When the group is missing, the error is logged and m_iASkillID keeps its earlier value,
        // which is 0 on a fresh object.
        NDebug.LogError("Can not find {0} in SkillInfoList!", m_iOrigASkillID);
      }
      else
      {
        // A and P keep only the first ID of their group, while F, J and Attack below keep the
        // whole group array.
        m_iASkillID = info.SkillIDs[0];
      }
    }

    m_iOrigPSkillID = NCSVHelper.ReadOneTag("PSkillID", pElement, m_iOrigPSkillID);
    if (m_iOrigPSkillID != 0)
    {
      m_pSkillIDs[3] = m_iOrigPSkillID;
      var info = NGlobal.SkillInfoList[m_iOrigPSkillID];
      if (info == null)
      {
        NDebug.LogError("Can not find {0} in SkillInfoList!", m_iOrigPSkillID);
      }
      else
      {
        m_iPSkillID = info.SkillIDs[0];
      }
    }

    m_iFSkillID = NCSVHelper.ReadOneTag("FSkillID", pElement, m_iFSkillID);
    if (m_iFSkillID != 0)
    {
      m_pSkillIDs[0] = m_iFSkillID;
      var info = NGlobal.SkillInfoList[m_iFSkillID];
      if (info == null)
      {
        NDebug.LogError("Can not find {0} in SkillInfoList!", m_iFSkillID);
      }
      else
      {
        m_pFSkillIDs = info.SkillIDs;
      }
    }

    m_iJSkillID = NCSVHelper.ReadOneTag("JSkillID", pElement, m_iJSkillID);
    if (m_iJSkillID != 0)
    {
      m_pSkillIDs[1] = m_iJSkillID;
      var info = NGlobal.SkillInfoList[m_iJSkillID];
      if (info == null)
      {
        NDebug.LogError("Can not find {0} in SkillInfoList!", m_iJSkillID);
      }
      else
      {
        m_pJSkillIDs = info.SkillIDs;
      }
    }

    m_iAttackID = NCSVHelper.ReadOneTag("AttackID", pElement, m_iAttackID);
    if (m_iAttackID != 0)
    {
      // Attack is looked up like the others but gets no m_pSkillIDs slot, so SkillIdByType cannot
      // return it.
      var info = NGlobal.SkillInfoList[m_iAttackID];
      if (info == null)
      {
        NDebug.LogError("Can not find {0} in SkillInfoList!", m_iAttackID);
      }
      else
      {
        m_pAttackIDs = info.SkillIDs;
      }
    }

    m_iAttackID = NCSVHelper.ReadOneTag("AttackID", pElement, m_iAttackID);

    m_fAttrDamage = NCSVHelper.ReadOneTag("Damage", pElement, m_fAttrDamage);
    m_fAttrHP = NCSVHelper.ReadOneTag("HP", pElement, m_fAttrHP);
    m_fAttrDefence = NCSVHelper.ReadOneTag("Defence", pElement, m_fAttrDefence);
    m_fAttrSpeed = NCSVHelper.ReadOneTag("Speed", pElement, m_fAttrSpeed);
    m_eClassType = (EClassType)(object)NCSVHelper.ReadOneTag("ClassType", pElement, (Enum)m_eClassType);
    m_iAIID = NCSVHelper.ReadOneTag("AIID", pElement, m_iAIID);
    m_bShowTrack = NCSVHelper.ReadOneTag("IsShowTrack", pElement, m_bShowTrack);
    m_bShowEndPoint = NCSVHelper.ReadOneTag("IsShowEndPoint", pElement, m_bShowEndPoint);

    string tmp = NCSVHelper.ReadOneTag("ChangeAngerType", pElement, string.Empty);
    // This is always a non-null dictionary, left empty when the tag is blank.
    m_pChangeAngerDict = new Dictionary<int, int>();
    if (!string.IsNullOrEmpty(tmp))
    {
      // Example: "1:5;2:10;" drops the trailing empty piece in the Where, parses each "id:add"
      // pair and yields {1→5, 2→10}. A repeated id makes ToDictionary throw, and a piece without a
      // colon or with non-numeric text makes int.Parse or the index throw.
      m_pChangeAngerDict = tmp.Split(';').Where(s => !string.IsNullOrEmpty(s)).Select(s => new
      {
        s,
        tmp = s.Split(':')
      }).Select(a =>
      {
        int id = int.Parse(a.tmp[0]), add = int.Parse(a.tmp[1]);
        return new { key = id, value = add };
      }).ToDictionary(x => x.key, x => x.value);
    }

    m_fStateFirstAttackSpeed = NCSVHelper.ReadOneTag("StateFirstAttackSpeed", pElement,
      m_fStateFirstAttackSpeed);

    m_authorization = NCSVHelper.ReadOneTag("Authorization", pElement,
      m_authorization);
  }

  [NoToLuaAttribute]
  public override void PreBake(ref List<string> pEffectList, ref List<string> pAudioList,
    ref List<int> pSummonIDList)
  {
    base.PreBake(ref pEffectList, ref pAudioList, ref pSummonIDList);

    // The normal attack is gathered whenever it is configured, with no Active flag involved.
    if (m_iASkillID != 0)
    {
      var info = NGlobal.ASkillInfoList[m_iASkillID];
      ASkillPreBake(info, ref pEffectList, ref pAudioList, ref pSummonIDList);
    }

    if (m_iPSkillID != 0)
    {
      if (m_bActivePSkill)
      {
        var info = NGlobal.PSkillInfoList[m_iPSkillID];
        PSkillPreBake(info, ref pEffectList, ref pAudioList, ref pSummonIDList);
      }
    }

    // Attack groups also need no flag. Each ID is looked up in FSkillInfoList, and a missing one
    // is logged and skipped without stopping the loop.
    if (m_pAttackIDs != null)
    {
      foreach (var id in m_pAttackIDs)
      {
        var info = NGlobal.FSkillInfoList[id];
        if (info != null)
        {
          FSkillPreBake(info, ref pEffectList, ref pAudioList, ref pSummonIDList);
        }
        else
        {
          NDebug.LogError("Can not find {0} in NGlobal.FSkillInfoList", id);
        }
      }
    }

    // J and F groups take the same FSkillInfoList path, but only when the resolved group exists
    // and its Active flag was set.
    if (m_pJSkillIDs != null)
    {
      if (m_bActiveJSkill)
      {
        foreach (var id in m_pJSkillIDs)
        {
          var info = NGlobal.FSkillInfoList[id];
          if (info != null)
          {
            FSkillPreBake(info, ref pEffectList, ref pAudioList, ref pSummonIDList);
          }
          else
          {
            NDebug.LogError("Can not find {0} in NGlobal.FSkillInfoList", id);
          }
        }
      }
    }

    if (m_pFSkillIDs != null)
    {
      if (m_bActiveFSkill)
      {
        foreach (var id in m_pFSkillIDs)
        {
          var info = NGlobal.FSkillInfoList[id];
          if (info != null)
          {
            FSkillPreBake(info, ref pEffectList, ref pAudioList, ref pSummonIDList);
          }
          else
          {
            NDebug.LogError("Can not find {0} in NGlobal.FSkillInfoList", id);
          }
        }
      }
    }
  }
}

public class NHeroInfoList : NData<NHeroInfo>
{
  [NoToLuaAttribute]
  public override string GetFileName()
  {
    return string.Empty;
  }

  [NoToLuaAttribute]
  public override string GetElementTagName()
  {
    return "HeroInfo";
  }

  public NHeroInfo GetItemByIndex(int index)
  {
    return this[index];
  }

  [NoToLuaAttribute]
  public override void Load(string sStr)
  {
    // m_bID is set before base.Load so the base loader sees it during this load.
    m_bID = true;
    base.Load(sStr);
  }
}
