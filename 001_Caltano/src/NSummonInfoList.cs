/// <summary>
/// Collection of NSummonInfo elements under the "SummonInfo" tag; Load sets m_bID before the base
/// load.
/// </summary>
public class NSummonInfoList : NData<NSummonInfo>
{
	public NSummonInfoList()
	{
	}
	public override string GetFileName()
	{
		return string.Empty;
	}
	public override string GetElementTagName()
	{
		return "SummonInfo";
	}
	public override void Load(string sStr)
	{
		this.m_bID = true;
		base.Load(sStr);
	}
}
