/// <summary>
/// Collection of NStatisticInfo elements read under the "StatisticInfo" tag; Load sets the base
/// m_bID flag before handing parsing to NData.
/// </summary>
public class NStatisticInfoList : NData<NStatisticInfo>
{
	public NStatisticInfoList()
	{
	}

	private string m_sFileName;
	public string FileName
	{
		get
		{
			return this.m_sFileName;
		}
		set
		{
			this.m_sFileName = value;
		}
	}
	public override string GetFileName()
	{
		return string.Empty;
	}
	public override string GetElementTagName()
	{
		return "StatisticInfo";
	}
	public override void Load(string sStr)
	{
		this.m_bID = true;
		base.Load(sStr);
	}
}
