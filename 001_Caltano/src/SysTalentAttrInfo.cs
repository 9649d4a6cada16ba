/*
 * Loads talent attribute rows and, in LoadData, parses four packed string columns into integer
 * dictionaries; NSysTalentAttrInfoList then groups the loaded rows by attribute type. Level-up and
 * quality-up costs come from comma-separated triples keyed by the middle number. Prerequisite
 * qualities come from colon-separated pairs keyed by a talent ID. The getters index these
 * dictionaries directly, so they assume the column was non-empty and the key exists.
 * NSysTalentAttrInfoList.Load must run before GetSysTalentAttrInfoByType, because Load builds the
 * grouping dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using System.Linq;

public class NSysTalentAttrInfo : NDataElement
{	
	private ETalentAttrType m_eType;
	private int m_iQuality;
	//道具ID,经验/道具数量
	private Dictionary<int, int> m_pLevelUpDict;
	//道具ID,进阶道具数量
	private Dictionary<int, int> m_pQualityUpDict;
	private string m_sOpenCondition;
	private string m_sAttrDiscribe;
	private int m_iLevel;
	//前置天赋点ID,品质要求
	private Dictionary<int, int> m_pPreTalentAddPointQualityDict;
	//前置天赋点ID,品质要求
	private Dictionary<int, int> m_pPreTalentAdvancedQualityDict;
	public int AddFightNum;
	public int TotalAddFightNum;

	public ETalentAttrType TalentAttrType
	{
		get
		{
			return m_eType;
		}
	}
	
	public int Quality
	{
		get
		{
			return m_iQuality;
		}
	}
	
	public Dictionary<int, int> LevelUpDict
	{
		get
		{
			return m_pLevelUpDict;
		}
	}
	
	public Dictionary<int, int> QualityUpDict
	{
		get
		{
			return m_pQualityUpDict;
		}
	}

	public string OpenCondition
	{
		get
		{
			return m_sOpenCondition;
		}
	}
	
	public string AttrDiscribe
	{
		get
		{
			return m_sAttrDiscribe;
		}
	}
	
	public int Level
	{
		get
		{
			return m_iLevel;
		}
	}
	
	public Dictionary<int, int> PreTalentAddPointQualityDict
	{
		get
		{
			return m_pPreTalentAddPointQualityDict;
		}
	}
	
	public Dictionary<int, int> PreTalentAdvancedQualityDict
	{
		get
		{
			return m_pPreTalentAdvancedQualityDict;
		}
	}
	
	/// <summary>
	/// Returns the value stored under key 0 of the level-up dictionary. A missing key throws
	/// KeyNotFoundException, and if STRENGTH was empty the dictionary is still null.
	/// </summary>
	public int GetLevelUpGoldCount()
	{
		return m_pLevelUpDict[0];
	}
	
	public int GetQualityUpGoldCount()
	{
		return m_pQualityUpDict[0];
	}
	
	public int GetLevelUpTalentPropCount(int iTalentPropID)
	{
		return m_pLevelUpDict[iTalentPropID];
	}
	
	public int GetQualityUpPropCount(int iPropID)
	{
		return m_pQualityUpDict[iPropID];
	}
	
	/// <summary>
	/// Lists every quality-up key except 0, the key that GetQualityUpGoldCount reads. For example,
	/// keys {0, 2001, 2002} give [2001, 2002].
	/// </summary>
	public int[] GetQualityUpPropIDs()
	{
		return m_pQualityUpDict.Keys.Where(id => id != 0).ToArray();
	}
	
	public int GetPreTalentAddPointQuality(int iSysTalentID)
	{
		return m_pPreTalentAddPointQualityDict[iSysTalentID];
	}
	
	public int GetPreTalentAdvancedQuality(int iSysTalentID)
	{
		return m_pPreTalentAdvancedQualityDict[iSysTalentID];
	}

	public NSysTalentAttrInfo()
	{
	}

	public override void LoadData(NCSVElement pElement)
	{
		m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
		
		// The element name also comes from the ID column, so it matches the ID as text.
		m_sElementName = NCSVHelper.ReadOneTag("ID", pElement, m_sElementName);

		m_eType = (ETalentAttrType)NCSVHelper.ReadOneTag("TYPE", pElement, m_eType);

		m_iQuality = NCSVHelper.ReadOneTag("QUALITY", pElement, m_iQuality);

		// STRENGTH holds ';'-separated triples whose first number is ignored, so
		// "1,0,500;3,2001,2" parses to {0: 500, 2001: 2}. An empty column only logs an error and
		// leaves m_pLevelUpDict null. A repeated key makes ToDictionary throw ArgumentException,
		// and a non-numeric part makes int.Parse throw.
		string sLevelUpStr = NCSVHelper.ReadOneTag("STRENGTH", pElement, string.Empty);
		if(string.IsNullOrEmpty(sLevelUpStr))
			NDebug.LogError("ID {0} STRENGTH is null in NSysTalentAttrInfoList!", m_iID);
		else
			m_pLevelUpDict = sLevelUpStr.Split(';')
				.Where(s => !string.IsNullOrEmpty(s))
				.Select(s => new { s, tmp = s.Split(',') })
				.Select(a => new { key = int.Parse(a.tmp[1]), value = int.Parse(a.tmp[2]) })
				.ToDictionary(x => x.key, x => x.value);

		// ADVANCED uses the same triple format and key rules as STRENGTH and fills the dictionary
		// that the three quality-up getters read.
		string sQualityUpStr = NCSVHelper.ReadOneTag("ADVANCED", pElement, string.Empty);
		if(string.IsNullOrEmpty(sQualityUpStr))
			NDebug.LogError("ID {0} ADVANCED is null in NSysTalentAttrInfoList!", m_iID);
		else
			m_pQualityUpDict = sQualityUpStr.Split(';')
				.Where(s => !string.IsNullOrEmpty(s))
				.Select(s => new { s, tmp = s.Split(',') })
				.Select(a => new { key = int.Parse(a.tmp[1]), value = int.Parse(a.tmp[2]) })
				.ToDictionary(x => x.key, x => x.value);

		m_sOpenCondition = NCSVHelper.ReadOneTag("OPEN_INTERPRET", pElement, m_sOpenCondition);

		m_sAttrDiscribe = NCSVHelper.ReadOneTag("QUALITY_INTERPRET", pElement, m_sAttrDiscribe);

		m_iLevel = NCSVHelper.ReadOneTag("RANK", pElement, m_iLevel);

		// Prerequisites are 'talentID:quality' pairs separated by ';', so "101:2;102:3" gives
		// {101: 2, 102: 3}. As with the columns above, an empty value leaves the dictionary null
		// after logging.
		string sPreTalentAddPointQualityStr = NCSVHelper.ReadOneTag("PRE_TALENT_ADD_POINT_QUALITY", pElement, string.Empty);
		if(string.IsNullOrEmpty(sPreTalentAddPointQualityStr))
			NDebug.LogError("ID {0} PRE_TALENT_ADD_POINT_QUALITY is null in NSysTalentAttrInfoList!", m_iID);
		else
			m_pPreTalentAddPointQualityDict = sPreTalentAddPointQualityStr.Split(';')
				.Where(s => !string.IsNullOrEmpty(s))
				.Select(s => new { s, tmp = s.Split(':') })
				.Select(a => new { key = int.Parse(a.tmp[0]), value = int.Parse(a.tmp[1]) })
				.ToDictionary(x => x.key, x => x.value);

		string sPreTalentAdvancedQualityStr = NCSVHelper.ReadOneTag("PRE_TALENT_ADVANCED_QUALITY", pElement, string.Empty);
		if(string.IsNullOrEmpty(sPreTalentAdvancedQualityStr))
			NDebug.LogError("ID {0} PRE_TALENT_ADVANCED_QUALITY is null in NSysTalentAttrInfoList!", m_iID);
		else
			m_pPreTalentAdvancedQualityDict = sPreTalentAdvancedQualityStr.Split(';')
				.Where(s => !string.IsNullOrEmpty(s))
				.Select(s => new { s, tmp = s.Split(':') })
				.Select(a => new { key = int.Parse(a.tmp[0]), value = int.Parse(a.tmp[1]) })
				.ToDictionary(x => x.key, x => x.value);


		AddFightNum = NCSVHelper.ReadOneTag("ADD_FIGHT_NUM", pElement, AddFightNum);
		TotalAddFightNum = NCSVHelper.ReadOneTag("TOTAL_ADD_FIGHT_NUM", pElement, TotalAddFightNum);

	}
}

/// <summary>
/// 天赋属性升级表
/// </summary>
public class NSysTalentAttrInfoList : NData<NSysTalentAttrInfo>
{
	/// <summary>
	/// 构造函数
	/// </summary>
	public NSysTalentAttrInfoList()
	{	
	}
	
	#region NData 重载函数
	
	/// <summary>
	/// 文件名
	/// </summary>
	public override string GetFileName()
	{
		return string.Empty;
	}
	
	/// <summary>
	/// Element 节点名
	/// </summary>
	public override string GetElementTagName()
	{
		return "SysTalentAttrInfo";
	}
	
	private string m_sFileName;
	public string FileName  
	{   
		set { m_sFileName = value; }    
		
		get { return m_sFileName; }  
	}

	public override void Load(string sStr)
	{
		m_bID = true;
		base.Load(sStr);
		
		// The grouping is rebuilt from scratch on every Load, keyed by the enum name of each row's
		// TalentAttrType, and rows keep their list order inside each group.
		m_pDict = new Dictionary<string, ArrayList>();
		for(int i = 0; i < m_pElementList.Count; i++)
		{
			string key = m_pElementList[i].TalentAttrType.ToString();
			if(!m_pDict.ContainsKey(key))
				m_pDict.Add(key, new ArrayList());
			
			m_pDict[key].Add(m_pElementList[i]);
		}
	}
	
	#endregion
	
	private Dictionary<string, ArrayList> m_pDict;

	/// <summary>
	/// sType must be the enum name as produced by TalentAttrType.ToString(). An unknown name throws
	/// KeyNotFoundException, and a call before Load fails because the dictionary is still null.
	/// </summary>
	public ArrayList GetSysTalentAttrInfoByType(string sType)
	{
		return m_pDict[sType];
	}
}
