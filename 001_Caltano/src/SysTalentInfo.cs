/*
 * Loads talent definitions and, in NSysTalentInfoList.Load, sorts them into separate attack and
 * defence lists by their SUB_TYPE. Each row carries its ID, a sequence number, prerequisite talent
 * IDs parsed from a ';'-separated column, a required user rank, an attribute type string and an
 * add type.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NSysTalentInfo : NDataElement
{	
	/// <summary>
	/// Starts at 1 and is passed as the current value when USER_RANK is read, unlike the other
	/// fields, which start at their type defaults.
	/// </summary>
	private int m_iTeamLevel = 1;
	private int m_iSeq;
	private int[] m_pPreTalentIndexes;
	private ETalentSubType m_eType;
	private string m_sAttributeType;
	private ETalentAddType m_eTalentAddType;

	public int Seq
	{
		get
		{
			return m_iSeq;
		}
	}

	/// <summary>
	/// Returns the same value as the inherited m_iID, which is read from the ID column.
	/// </summary>
	public int SysTalentID
	{
		get
		{
			return m_iID;
		}
	}

	public int[] PreTalentIndexes
	{
		get
		{
			return m_pPreTalentIndexes;
		}
	}

	public int TeamLevel
	{
		get
		{
			return m_iTeamLevel;
		}
	}

	public ETalentSubType Type
	{
		get
		{
			return m_eType;
		}
	}

	public string AttributeType
	{
		get
		{
			return m_sAttributeType;
		}
	}

	public ETalentAddType TalentAddType
	{
		get
		{
			return m_eTalentAddType;
		}
	}

	public NSysTalentInfo()
	{
	}

	public override void LoadData(NCSVElement pElement)
	{
		m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);

		m_sElementName = NCSVHelper.ReadOneTag("NAME", pElement, m_sElementName);

		m_iSeq = NCSVHelper.ReadOneTag("Seq", pElement, m_iSeq);

		// PRE_SYS_TALENT_IDS is read as a string and split on ';' into integers by
		// NExtension.ToIs.
		m_pPreTalentIndexes = NExtension.ToIs(NCSVHelper.ReadOneTag("PRE_SYS_TALENT_IDS", pElement, string.Empty), ';');

		m_iTeamLevel = NCSVHelper.ReadOneTag("USER_RANK", pElement, m_iTeamLevel);

		m_eType = (ETalentSubType)NCSVHelper.ReadOneTag("SUB_TYPE", pElement, m_eType);

		m_sAttributeType = NCSVHelper.ReadOneTag("ATTRIBUTE_TYPE", pElement, m_sAttributeType);

		m_eTalentAddType = (ETalentAddType)NCSVHelper.ReadOneTag("ETalentAddType", pElement, m_eTalentAddType);
	}
}

/// <summary>
/// 天赋信息表
/// </summary>
public class NSysTalentInfoList : NData<NSysTalentInfo>
{
	/// <summary>
	/// 构造函数
	/// </summary>
	public NSysTalentInfoList()
	{
	}

	private string m_sFileName;
	public string FileName  
	{   
		set { m_sFileName = value; }    
		
		get { return m_sFileName; }  
	}


	public List<NSysTalentInfo> AttackSysTalentInfoList
	{
		get
		{
			return m_pAttackSysTalentInfoList;
		}
	}
	
	public List<NSysTalentInfo> DefenceSysTalentInfoList
	{
		get
		{
			return m_pDefenceSysTalentInfoList;
		}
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
		return "SysTalentInfo";
	}
	
	public override void Load(string sStr)
	{
		m_bID = true;
		base.Load(sStr);
		
		// Both lists are replaced on every Load and stay null until the first Load. Rows whose
		// Type is neither ATTACK nor DEFENCE go into neither list, and element order is kept.
		m_pAttackSysTalentInfoList = new List<NSysTalentInfo>();
		m_pDefenceSysTalentInfoList = new List<NSysTalentInfo>();
		
		foreach(NSysTalentInfo pSysTalentInfo in m_pElementList)
		{
			if(pSysTalentInfo.Type == ETalentSubType.ATTACK)
				m_pAttackSysTalentInfoList.Add(pSysTalentInfo);
			else if(pSysTalentInfo.Type == ETalentSubType.DEFENCE)
				m_pDefenceSysTalentInfoList.Add(pSysTalentInfo);
		}
	}

	#endregion
	private List<NSysTalentInfo> m_pAttackSysTalentInfoList;
	private List<NSysTalentInfo> m_pDefenceSysTalentInfoList;
}
