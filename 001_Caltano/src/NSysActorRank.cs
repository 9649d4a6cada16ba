/// <summary>
/// Holds one actor rank row with ID, ACTOR_LEVEL and EXP read from CSV; the public setters let
/// other code change the level and exp after loading.
/// </summary>
public class NSysActorRank : NDataElement
{
	public NSysActorRank()
	{
	}
	private int m_Actor_Level;
	public int actor_Level
	{
		get
		{
			return this.m_Actor_Level;
		}
		set
		{
			this.m_Actor_Level = value;
		}
	}
	private int m_Exp;
	public int exp
	{
		get
		{
			return this.m_Exp;
		}
		set
		{
			this.m_Exp = value;
		}
	}
	[NoToLua]
	public override void LoadData(NCSVElement pElement)
	{
		this.m_iID = NCSVHelper.ReadOneTag("ID", pElement, this.m_iID);
		// ACTOR_LEVEL goes into the element name and into actor_Level.
		this.m_sElementName = NCSVHelper.ReadOneTag("ACTOR_LEVEL", pElement, this.m_sElementName);
		this.m_Actor_Level = NCSVHelper.ReadOneTag("ACTOR_LEVEL", pElement, this.m_Actor_Level);
		this.m_Exp = NCSVHelper.ReadOneTag("EXP", pElement, this.m_Exp);
	}
}
