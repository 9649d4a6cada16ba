/// <summary>
/// Table of NAIInfo records read under the "AIInfo" element tag, with m_bID set before the base
/// load.
/// </summary>
public class NAIInfoList : NData<NAIInfo>
{
	public override string GetFileName()
    {
		return string.Empty;
	}
	
	public override string GetElementTagName()
    {
		return "AIInfo";
	}
	
	public override void Load(string sStr)
    {
		m_bID = true;
		base.Load(sStr);
	}
}
