/*
 * One chest-pool row: a pool type plus the REWARDS string, which the base ParseAward turns into an
 * award list.
 */
using System.Collections;

public class NSysChestPool : NDataElement
{
	private int m_type;
	
	private ArrayList m_rewardsList;

    public int Type
    {
		get
        {
			return m_type;
		}
	}
    
    public ArrayList RewardsList
    {
		get
        {
			return m_rewardsList;
		}
	}
	
	public override void LoadData (NCSVElement pElement)
    {
		base.LoadData (pElement);
		m_type = NCSVHelper.ReadOneTag ("TYPE", pElement, m_type);
		// ID is read after base.LoadData, so the ID column read here sets the final value.
		ID     = NCSVHelper.ReadOneTag ("ID", pElement, ID);
		
		string rewards = string.Empty;
		rewards = NCSVHelper.ReadOneTag ("REWARDS", pElement, rewards);
		m_rewardsList = ParseAward (rewards, false);		
	}
}
