/// <summary>
/// One rank-up row: a rank, a float rank-up award, a static mail ID, and upper and lower limits.
/// LoadData reads each value from its own column.
/// </summary>
public class NSysComptionRankUpList : NDataElement
{
	int m_rank;
	float m_award_of_rank_up;
	int m_sys_static_mail_id;
	int m_up_limit;
	int m_down_limit;

	public int rank {
		get {
			return m_rank;
		}
		set {
			m_rank = value;
		}
	}

	public float award_of_rank_up {
		get {
			return m_award_of_rank_up;
		}
		set {
			m_award_of_rank_up = value;
		}
	}

	public int sys_static_mail_id {
		get {
			return m_sys_static_mail_id;
		}
		set {
			m_sys_static_mail_id = value;
		}
	}

	public int up_limit {
		get {
			return m_up_limit;
		}
		set {
			m_up_limit = value;
		}
	}

	public int down_limit {
		get {
			return m_down_limit;
		}
		set {
			m_down_limit = value;
		}
	}

	public override void LoadData (NCSVElement pElement)
	{
		base.LoadData (pElement);
		// Runs after base.LoadData, so the ID column read here decides m_iID.
		m_iID = NCSVHelper.ReadOneTag ("ID", pElement, m_iID);
		m_rank = NCSVHelper.ReadOneTag ("RANK", pElement, m_rank);
		m_award_of_rank_up = NCSVHelper.ReadOneTag ("AWARD_OF_RANK_UP", pElement, m_award_of_rank_up);
		m_sys_static_mail_id = NCSVHelper.ReadOneTag ("SYS_STATIC_MAIL_ID", pElement, m_sys_static_mail_id);
		m_up_limit = NCSVHelper.ReadOneTag ("UP_LIMIT", pElement, m_up_limit);
		m_down_limit = NCSVHelper.ReadOneTag ("DOWN_LIMIT", pElement, m_down_limit);
	}
}
