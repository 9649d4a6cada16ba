/// <summary>
/// Holds the rank-up table; the base loader parses each ROW element into an NSysComptionRankUpList
/// entry.
/// </summary>
public class NSysComptionRankUp : NData<NSysComptionRankUpList>
{
	public override string GetFileName ()
	{
		return string.Empty;
	}

	public override string GetElementTagName ()
	{
		return "ROW";
	}

	public override void Load (string sStr)
	{
		// 设置GetElementID函数返回Element中的ID标签
		m_bID = true;
		// 调用基类继续把表的元素解析出来
		base.Load (sStr);
	}

}
