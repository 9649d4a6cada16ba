/// <summary>
/// Indexes NSysActor rows under "ROW"; ExtraPropertyIdByIndex takes a 1-based index, so index 1
/// returns the actor's first extra property ID.
/// </summary>
public class NSysActorList : NData<NSysActor>
{
	public NSysActorList()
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
	public NSysActor GetItemByIndex(int id)
	{
		return base[id];
	}
	public int ExtraPropertyIdByIndex(int actorId, int index)
	{
		return this.GetItemByIndex(actorId).ExtraPropertyIds[index - 1];
	}
}
