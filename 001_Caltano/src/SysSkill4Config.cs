/*
 * Holds rows of a skill table keyed by skill ID and rank, each carrying an array of float values,
 * plus a list type that loads them from SysSkill4Config elements after setting the inherited m_bID
 * flag.
 */
using com.norbelio.common.proto.client;

public class NSysSkill4Config:NDataElement
{	
	private int m_iSkillID;
	private int m_iRank;
	private float[] m_pValues;

	public int SkillID
	{
		get
		{
			return m_iSkillID;
		}
	}
	
	public int Rank
	{
		get
		{
			return m_iRank;
		}
	}

	public float[] Value
	{
		get
		{
			return m_pValues;
		}
	}

	public NSysSkill4Config()
	{
	}

	public override void LoadData(NCSVElement pElement)
	{
		m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
		
		// The element name is read from the ID column as well, so it carries the same text as the
		// numeric ID.
		m_sElementName = NCSVHelper.ReadOneTag("ID", pElement, m_sElementName);

		m_iSkillID = NCSVHelper.ReadOneTag("SKILL_ID", pElement, m_iSkillID);

		m_iRank = NCSVHelper.ReadOneTag("RANK", pElement, m_iRank);

		// VALUE is read as a string, with string.Empty passed as the third argument, and
		// NExtension.ToFs turns it into the float array using ';' as the separator.
		m_pValues = NExtension.ToFs(NCSVHelper.ReadOneTag("VALUE", pElement, string.Empty), ';');
	}
}

/// <summary>
/// 技能升级表
/// </summary>
public class NSysSkill4ConfigList : NData<NSysSkill4Config>
{
	/// <summary>
	/// 构造函数
	/// </summary>
	public NSysSkill4ConfigList()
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
		return "SysSkill4Config";
	}

	public override void Load(string sStr)
	{
		m_bID = true;
		base.Load(sStr);
	}
	#endregion
}
