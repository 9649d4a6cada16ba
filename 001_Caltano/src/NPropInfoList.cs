/// <summary>
/// Loads prop rows from elements tagged "PropInfo", setting the ID flag before the base loader
/// runs.
/// </summary>
public class NPropInfoList : NData<NPropInfo>
{
	public override string GetFileName()
	{
		return string.Empty;
	}
	public override string GetElementTagName()
	{
        return "PropInfo";
	}
	public override void Load(string sStr)
	{
		m_bID = true;
		base.Load(sStr);
	}
}
