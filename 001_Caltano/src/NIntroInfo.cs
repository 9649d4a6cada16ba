/*
 * Reads intro entries from CSV rows into NIntroInfo objects, each holding a trigger point, display
 * settings, optional conditions parsed into SIntroCondData, completion IDs and an optional
 * following entry. NIntroInfoList loads them under the "IntroInfo" tag and then builds two
 * indexes: one by IntroPoint, and one by which entry names each ID as its IntroNextId. With these,
 * callers can fetch the entries for a point, walk a chain backwards and pick the entries that
 * start a chain. The indexes are built only in Load, so they reflect the elements present at that
 * time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SIntroCondData
{
  /// <summary>
  /// All three values start at 0; InitData overwrites them from a "type,param1,param2" string.
  /// </summary>
  public SIntroCondData()
  {
    int param1 = 0;
    Param2 = param1; 
    param1 = param1;
    Param1 = param1; 
    CondtionType = param1;
  }
  public int CondtionType { get; set; }
  public int Param1 { get; set; }
  public int Param2 { get; set; }

  /// <summary>
  /// Example: "3,10,20" gives type 3, Param1 10 and Param2 20, while "3" sets only the type and
  /// leaves both params at 0. Pieces beyond the third are ignored after an error is logged, and a
  /// non-numeric piece makes Convert.ToInt32 throw.
  /// </summary>
  public void InitData(string data)
  {
    string[] itemCondArray = data.Split(',');
    if (data.Length >= 1)
    {
      CondtionType = System.Convert.ToInt32(itemCondArray[0]);
    }
    if (itemCondArray.Length >= 2)
    {
      Param1 = System.Convert.ToInt32(itemCondArray[1]);
    }
    if (itemCondArray.Length >= 3)
    {
      Param2 = Convert.ToInt32(itemCondArray[2]);
    }
    if (itemCondArray.Length > 3 || itemCondArray.Length == 0)
    {
      NDebug.LogError("itemCondArray.length : {0}", itemCondArray.Length);
    }
  }
}

public class NIntroInfo : NDataElement
{
  // Intro type and extra param
  private int m_introType = 0;
  private int m_introTypeParam = 0;

  // The Next intro id
  private int m_introNextId = 0;

  // Arrow show type and extra param
  private int m_introShowType = 0;
  private int m_introShowTypeParam = 0;

  private int m_introPoint = 0;
  private int m_introPointParam = 0;

  private int m_playerRank = 0;
  private int m_levelId = 0;
  private int m_pageType = 0;


  // 限制触发本介绍的前置id
  private int m_prevIntroId = 0;

  // 引导条件判断
  private SIntroCondData[] m_condtionData = null;
  // 触发时的完成事件
  private string m_completeId = string.Empty;
  private List<int> m_completeIds = new List<int>();
  private string m_textIndex = string.Empty;
  private string m_pictureName = string.Empty;
  private string m_resourceAudio = string.Empty;

  private int m_actorId = 0; // 需要支持只显示头像不显示立绘的需求
  private bool m_Iconleft = true;
  private UnityEngine.Vector2 m_offset = UnityEngine.Vector2.zero;

  // 手指朝向和偏移
  private int m_mirror = 0;

  private string m_doLua = string.Empty;
  private string m_luaParam = string.Empty;

  public int IntroType
  {
    get { return m_introType; }
  }
    
  public int IntroTypeParam { get { return m_introTypeParam; } }

  public int IntroNextId
  {
    get { return m_introNextId; }
  }

  public int IntroShowType { get { return m_introShowType; } }

  public int IntroShowTypeParam{ get { return m_introShowTypeParam; } }

  public int IntroPoint { get { return m_introPoint; } }

  public int IntroPointParam { get { return m_introPointParam; } }
  public int PlayerRank { get { return m_playerRank; } }
  public int LevelId { get { return m_levelId; } }
  public int PageType { get { return m_pageType; } }
  public int PrevIntroId { get { return m_prevIntroId; } }

  public SIntroCondData[] CondtionData { get { return m_condtionData; } }

  public int ActorId { get { return m_actorId; } }
  public bool IconLeft { get { return m_Iconleft; } }

  /// <summary>
  /// Any non-zero mirror value counts as mirrored.
  /// </summary>
  public bool Mirror { get { return m_mirror != 0; } }

  public UnityEngine.Vector2 Offset { get { return m_offset; } }

  public List<int> CompleteIds { get { return m_completeIds; } }

  public string TextIndex { get { return m_textIndex; } }
  /// <summary>
  /// Looked up in the language table on each read, keyed by TextIndex.
  /// </summary>
  public string TextResource { get { return NManagerLanguage.TextByKeyAndValue(m_textIndex); } }

  public string PictureName { get { return m_pictureName; } }

  public string ResourceAudio { get { return m_resourceAudio; } }

  public string DoLua { get { return m_doLua; } }
  public string LuaParam { get { return m_luaParam; } }

  /// <summary>
  /// Returns the first condition whose type matches, or null when none matches or no ConditionType
  /// was configured.
  /// </summary>
  public SIntroCondData IntroCondDataByType(EIntroConditionType type)
  {
    SIntroCondData data = null;
    for (int i = 0; m_condtionData != null && i < m_condtionData.Length; i++)
    {
      SIntroCondData tempData = m_condtionData[i];
      if (tempData.CondtionType == (int)type)
      {
        data = tempData;
        break;
      }
    }
    return data;
  }

  /// <summary>
  /// Always returns two slots so callers can read index 1. "5,2" gives [5,2] and "5" gives [5,0];
  /// any count other than two keeps only the first piece, so "5,2,7" also gives [5,0]. An empty
  /// string makes Convert.ToInt32 throw a FormatException.
  /// </summary>
  private int[] ParseParam(string key)
  {
    int[] ss = new int[2];
    var arg = key.Split(',');
    if (arg.Length == 2)
    {
      ss[0] = System.Convert.ToInt32(arg[0]);
      ss[1] = System.Convert.ToInt32(arg[1]);
    }
    else
    {
      ss[0] = System.Convert.ToInt32(arg[0]);
    }
    return ss;
  }

  public override void LoadData(NCSVElement pElement)
  {
    base.LoadData(pElement);
    // The element name is taken from the ID after the base load has set it; for example, ID 205
    // becomes "205".
    m_sElementName = ID.ToString();
    string tempStr = string.Empty;

    // IntroType must hold at least one number, because ParseParam cannot convert an empty string.
    tempStr = NCSVHelper.ReadOneTag("IntroType", pElement, tempStr);
    int[] tmpInt = ParseParam(tempStr);
    m_introType = tmpInt[0];
    m_introTypeParam = tmpInt[1];

    m_introNextId = NCSVHelper.ReadOneTag("IntroNextId", pElement, m_introNextId);

    // tempStr still holds the IntroType text and is passed as the fallback, so a row without
    // IntroShowType reuses its IntroType values. IntroPoint and HandParam below chain the same way
    // from the tag read before them.
    tempStr = NCSVHelper.ReadOneTag("IntroShowType", pElement, tempStr);
    tmpInt = ParseParam(tempStr);
    m_introShowType = tmpInt[0];
    m_introShowTypeParam = tmpInt[1];

    m_playerRank = NCSVHelper.ReadOneTag("PlayerRank", pElement, m_playerRank);
    m_levelId = NCSVHelper.ReadOneTag("LevelId", pElement, m_levelId);
    m_prevIntroId = NCSVHelper.ReadOneTag("PrevIntroId", pElement, m_prevIntroId);
    m_pageType = NCSVHelper.ReadOneTag("PageType", pElement, m_pageType);

    string tempCondStr = string.Empty;
    tempCondStr = NCSVHelper.ReadOneTag("ConditionType", pElement, tempCondStr);
    // Example: "1,2;4" yields two conditions, the second with only type 4. An empty piece, such as
    // the middle of "1;;2", still gets an all-zero entry. When the tag is blank, the array stays
    // null.
    if (!string.IsNullOrEmpty(tempCondStr))
    {
      string[] tempCondStrArray = tempCondStr.Split(';');
      int tempCondCount = tempCondStrArray.Length;
      m_condtionData = new SIntroCondData[tempCondCount];
      for (int i = 0; i < tempCondCount; i++)
      {
        m_condtionData[i] = new SIntroCondData();
        string tempCondValue = tempCondStrArray[i];
        if (!string.IsNullOrEmpty(tempCondValue))
        {
          m_condtionData[i].InitData(tempCondValue);
        }
      }
    }

    tempStr = NCSVHelper.ReadOneTag("IntroPoint", pElement, tempStr);
    tmpInt = ParseParam(tempStr);
    m_introPoint = tmpInt[0];
    m_introPointParam = tmpInt[1];

    tempStr = NCSVHelper.ReadOneTag("HandParam", pElement, tempStr);
    // Example: "10,-20,1" puts the hand offset at (10,-20) and sets mirror to 1, which Mirror
    // reports as true. Empty pieces leave the earlier value.
    string[] handParam = tempStr.Split(',');
    if (handParam.Length >= 1 && !string.IsNullOrEmpty(handParam[0]))
    {
      m_offset.x = System.Convert.ToInt32(handParam[0]);
    }
    if (handParam.Length >= 2 && !string.IsNullOrEmpty(handParam[1]))
    {
      m_offset.y = System.Convert.ToInt32(handParam[1]);
    }
    if (handParam.Length >= 3 && !string.IsNullOrEmpty(handParam[2]))
    {
      m_mirror = System.Convert.ToInt32(handParam[2]);
    }

    m_completeId = NCSVHelper.ReadOneTag("CompleteId", pElement, m_completeId);
    // Example: "3,0,,7" adds 3 and 7, because empty pieces and zero IDs are skipped. The list is
    // appended to, not replaced.
    string[] completeIdArray = m_completeId.Split(',');
    for (int i = 0; i < completeIdArray.Length; i++)
    {
      if (!string.IsNullOrEmpty(completeIdArray[i]))
      {
        int completeId = System.Convert.ToInt32(completeIdArray[i]);
        if (completeId != 0)
        {
          m_completeIds.Add(completeId);
        }
      }
    }

    m_textIndex = NCSVHelper.ReadOneTag("TextIndex", pElement, m_textIndex);
    m_pictureName = NCSVHelper.ReadOneTag("PictureName", pElement, m_pictureName);
    m_resourceAudio = NCSVHelper.ReadOneTag("ResourceAudio", pElement, m_resourceAudio);
    // A value of "0" means no audio and is stored as empty.
    if (m_resourceAudio == "0")
    {
      m_resourceAudio = string.Empty;
    }

    m_doLua = NCSVHelper.ReadOneTag("DoLua", pElement, m_doLua);
    m_luaParam = NCSVHelper.ReadOneTag("LuaParam", pElement, m_luaParam);



    string tempString = string.Empty;
    tempString = NCSVHelper.ReadOneTag("ActorInfo", pElement, tempString);
    // Example: "12,1" sets actor 12 and IconLeft false, and any other second value sets it true.
    // With one piece or with three pieces, IconLeft keeps its default of true.
    string[] arg = tempString.Split(',');
    if (arg.Length >= 1 && !string.IsNullOrEmpty(arg[0]))
    {
      m_actorId = System.Convert.ToInt32(arg[0]);
    }
    if (arg.Length == 2)
    {
      m_Iconleft = arg[1] == "1" ? false : true;
    }
  }
}

public class NIntroInfoList : NData<NIntroInfo>
{
  /// <summary>
  /// Maps an intro ID to the ID of the entry whose IntroNextId points at it. If several entries
  /// point at the same ID, the last one in ElementList wins.
  /// </summary>
  private Dictionary<int, int> m_prevIntroMap = new Dictionary<int, int>();

  /// <summary>
  /// Groups intro IDs by IntroPoint, in ElementList order.
  /// </summary>
  private Dictionary<int, List<int>> m_introPointMap = new Dictionary<int, List<int>>();

  public override string GetElementTagName()
  {
    return "IntroInfo";
  }

  /// <summary>
  /// Returns the map's own list when the point is known, so callers share it; an unknown point
  /// gives a new empty list.
  /// </summary>
  public List<int> GetIntroIdsByPoint(int introPoint)
  {
    if (m_introPointMap.ContainsKey(introPoint))
    {
      return m_introPointMap[introPoint];
    }
    return new List<int>();
  }

  /// <summary>
  /// Same lookup as above, keyed by the enum's integer value.
  /// </summary>
  public List<int> IntroIdsByPoint(EIntroPoint introPoint)
  {
    if (m_introPointMap.ContainsKey((int)introPoint))
    {
      return m_introPointMap[(int)introPoint];
    }
    return new List<int>();
  }

  /// <summary>
  /// An ID counts as first when no entry names it as its next step.
  /// </summary>
  private bool IntroIdIsFirst(int introId)
  {
    if (m_prevIntroMap.ContainsKey(introId))
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Example: if entry 101 has IntroNextId 102, IntroPrevIndex(102) returns 101. A result of 0
  /// means nothing precedes the ID.
  /// </summary>
  public int IntroPrevIndex(int introId)
  {
    if (m_prevIntroMap.ContainsKey(introId))
    {
      return m_prevIntroMap[introId];
    }
    return 0;
  }

  /// <summary>
  /// Keeps the IDs of the given type that start a chain, in ElementList order.
  /// </summary>
  public List<int> IntroFirstIdsByType(EIntroType type)
  {
    List<int> array = IntroIdsByType(type);
    List<int> introIds = new List<int>();
    for (int iHandle = 0; iHandle < array.Count; iHandle++)
    {
      if (IntroIdIsFirst(array[iHandle]))
      {
        introIds.Add(array[iHandle]);
      }
    }
    return introIds;
  }

  private List<int> IntroIdsByType(EIntroType type)
  {
    var allIds = new List<int>();

    for (int i = 0; i < ElementList.Count; i++)
    {
      var element = ElementList[i];
      if (element.IntroType == (int)type)
      {
        allIds.Add(element.ID);
      }
    }
    return allIds;
  }

  public override void Load(string sStr)
  {
    m_bID = true;
    base.Load(sStr);
    m_prevIntroMap.Clear();
    for (int i = 0; i < ElementList.Count; i++)
    {
      NIntroInfo info = ElementList[i];

      int nextIntroId = info.IntroNextId;

      // An IntroNextId of 0 marks the end of a chain and adds no link.
      if (nextIntroId != 0)
      {
        m_prevIntroMap[nextIntroId] = info.ID;
      }

      if (m_introPointMap.ContainsKey(info.IntroPoint))
      {
        m_introPointMap[info.IntroPoint].Add(info.ID);
      }
      else
      {
        List<int> ids = new List<int>();
        ids.Add(info.ID);
        m_introPointMap[info.IntroPoint] = ids;
      }
    }
  }
}
