/// <summary>
/// Collection of NSysActorRank rows under the "ROW" tag; Load sets m_bID before the base load.
/// </summary>
public class NSysActorRankList : NData<NSysActorRank>
{
	public NSysActorRankList()
	{
	}
	[NoToLua]
	public override string GetFileName()
	{
		return string.Empty;
	}
	[NoToLua]
	public override string GetElementTagName()
	{
		return "ROW";
	}
	[NoToLua]
	public override void Load(string sStr)
	{
		this.m_bID = true;
		base.Load(sStr);
	}
	public NSysActorRank GetItemByIndex(int id)
	{
		return base[id];
	}
}
