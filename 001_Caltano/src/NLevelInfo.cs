/*
 * Holds per-level scene settings: static and dynamic scene names for the normal and boss phases, a
 * phase lightmap, Trans center and size vectors for each phase, and fog. NLevelInfo uses the same
 * tag names in SaveData and LoadData, so a tag renamed in one must be renamed in the other.
 * NLevelInfoList loads these rows under the "LevelInfo" tag.
 */
using UnityEngine;

public class NLevelInfo : NDataElement
{
  #region 属性

  private string m_sNormalStaticName = string.Empty;
  /// <summary>
  /// Every property has a public setter, so values can be changed in memory before SaveData writes
  /// them out.
  /// </summary>
  public string NormalStaticName
  {
    get { return m_sNormalStaticName; }
    set { m_sNormalStaticName = value; }
  }

  private string m_sBossStaticName = string.Empty;
  public string BossStaticName
  {
    get { return m_sBossStaticName; }
    set { m_sBossStaticName = value; }
  }

  private string m_sNormalDynamicName = string.Empty;
  public string NormalDynamicName
  {
    get { return m_sNormalDynamicName; }
    set { m_sNormalDynamicName = value; }
  }

  private string m_sBossDynamicName = string.Empty;
  public string BossDynamicName
  {
    get { return m_sBossDynamicName; }
    set { m_sBossDynamicName = value; }
  }

  private string m_sPhaseLightmap = string.Empty;
  public string PhaseLightmap
  {
    get { return m_sPhaseLightmap; }
    set { m_sPhaseLightmap = value; }
  }

  private Vector3 m_vNormalTransCenter = Vector3.zero;
  public Vector3 NormalTransCenter
  {
    get { return m_vNormalTransCenter; }
    set { m_vNormalTransCenter = value; }
  }

  private Vector3 m_vNormalTransSize = Vector3.zero;
  public Vector3 NormalTransSize
  {
    get { return m_vNormalTransSize; }
    set { m_vNormalTransSize = value; }
  }

  private Vector3 m_vBossTransCenter = Vector3.zero;
  public Vector3 BossTransCenter
  {
    get { return m_vBossTransCenter; }
    set { m_vBossTransCenter = value; }
  }

  private Vector3 m_vBossTransSize = Vector3.zero;
  public Vector3 BossTransSize
  {
    get { return m_vBossTransSize; }
    set { m_vBossTransSize = value; }
  }

  private string m_sSceneFog = string.Empty;
  public string SceneFog
  {
    get { return m_sSceneFog; }
    set { m_sSceneFog = value; }
  }

  #endregion

  /// 保存。
  public override NCSVElement SaveData()
  {
    // Writes the base fields first, then each property under the tag name LoadData reads; vectors
    // are written as text through ToS.
    var pElement = base.SaveData();
    NCSVHelper.AddTag("NormalStaticName", m_sNormalStaticName, pElement);
    NCSVHelper.AddTag("BossStaticName", m_sBossStaticName, pElement);
    NCSVHelper.AddTag("NormalDynamicName", m_sNormalDynamicName, pElement);
    NCSVHelper.AddTag("BossDynamicName", m_sBossDynamicName, pElement);
    NCSVHelper.AddTag("PhaseLightmap", m_sPhaseLightmap, pElement);
    NCSVHelper.AddTag("NormalTransCenter", m_vNormalTransCenter.ToS(), pElement);
    NCSVHelper.AddTag("NormalTransSize", m_vNormalTransSize.ToS(), pElement);
    NCSVHelper.AddTag("BossTransCenter", m_vBossTransCenter.ToS(), pElement);
    NCSVHelper.AddTag("BossTransSize", m_vBossTransSize.ToS(), pElement);
    NCSVHelper.AddTag("SceneFog", m_sSceneFog, pElement);
    return pElement;
  }

  public override void LoadData(NCSVElement pElement)
  {
    base.LoadData(pElement);
    m_sNormalStaticName = NCSVHelper.ReadOneTag("NormalStaticName", pElement, m_sNormalStaticName);
    m_sBossStaticName = NCSVHelper.ReadOneTag("BossStaticName", pElement, m_sBossStaticName);
    m_sNormalDynamicName = NCSVHelper.ReadOneTag("NormalDynamicName", pElement, m_sNormalDynamicName);
    m_sBossDynamicName = NCSVHelper.ReadOneTag("BossDynamicName", pElement, m_sBossDynamicName);
    m_sPhaseLightmap = NCSVHelper.ReadOneTag("PhaseLightmap", pElement, m_sPhaseLightmap);
    // Unlike the string fields, the vectors do not fall back to their current value: an absent tag
    // passes an empty string to ToV3.
    m_vNormalTransCenter = NCSVHelper.ReadOneTag("NormalTransCenter", pElement, string.Empty).ToV3();
    m_vNormalTransSize = NCSVHelper.ReadOneTag("NormalTransSize", pElement, string.Empty).ToV3();
    m_vBossTransCenter = NCSVHelper.ReadOneTag("BossTransCenter", pElement, string.Empty).ToV3();
    m_vBossTransSize = NCSVHelper.ReadOneTag("BossTransSize", pElement, string.Empty).ToV3();
    m_sSceneFog = NCSVHelper.ReadOneTag("SceneFog", pElement, m_sSceneFog);
  }
}

public class NLevelInfoList : NData<NLevelInfo>
{
  public override string GetFileName()
  {
    return string.Empty;
  }

  /// 引索到节点元素名字。
  public override string GetElementTagName()
  {
    return "LevelInfo";
  }

  /// 通过读取字符加载。
  public override void Load(string sStr)
  {
    // m_bID is set before base.Load so the base loader sees it during this load.
    m_bID = true;
    base.Load(sStr);
  }
}
