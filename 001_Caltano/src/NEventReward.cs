/*
 * Award type 0 hides this object; any other type shows it, hands type and id to the icon, and
 * writes the count as, for example, "x5".
 */
using UnityEngine;

public class NEventReward : MonoBehaviour {

	public NEventRewardIcon m_icon;

	public UILabel m_count;

	public virtual void Event(int awardType, int awardId, int awardCount)
	{
		if (awardType == 0)
		{
			this.gameObject.SetActive(false);
		}
		else
		{
			this.gameObject.SetActive(true);
			m_icon.Event((com.norbelio.common.proto.client.CommonAwardType)awardType, awardId);
			m_count.text = string.Format("x{0}", awardCount.ToString());
		}
	}
}
