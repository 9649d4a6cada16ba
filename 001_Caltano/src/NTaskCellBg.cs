/*
 * Styles a task cell for one of three states: reward claimed, complete but unclaimed, or
 * incomplete.
 */
using UnityEngine;

public class NTaskCellBg : MonoBehaviour
{
	public GameObject m_getRewardBg;
	public GameObject m_otherBg;

	public UIWidget m_widgetComplete;
	public UIWidget m_widgetNoComplete;

	public UISprite m_bg1;
	public UISprite m_bg2;
	public UISprite m_bg2_5;
	public UISprite m_bg3;

	public UIWidget m_bgLight;
	public UIWidget m_bgWhiteLight;

	public UISprite m_statusSprite;
	public UILabel m_claim;
	public UILabel m_claimed;

	public GameObject m_statusFx;

	public void Event(int sysActivityId)
	{
		bool complete				 							= NGlobal.MTask.TaskIsComplete(sysActivityId);
		bool getReward											= NGlobal.MTask.TaskIsGetAward(sysActivityId);
		// A claimed reward forces complete, so the two flags never disagree.
		if (getReward)
			complete											= true;

		m_getRewardBg.SetActive(getReward);
		m_otherBg.SetActive(!getReward);

		m_widgetNoComplete.alpha 								= complete ? 0 : 1;
		m_widgetComplete.alpha 									= complete ? 1 : 0;

		// The light widgets and the status effect show only in the complete-but-unclaimed state.
		if(getReward)
		{
			m_bgLight.alpha										= 0;
			m_bgWhiteLight.alpha								= 0;
			m_statusFx.SetActive(false);
		}
		else if(complete)
		{
			m_bgLight.alpha										= 1;
			m_bgWhiteLight.alpha								= 1;
			m_statusFx.SetActive(true);
		}
		else
		{
			m_bgLight.alpha										= 0;
			m_bgWhiteLight.alpha								= 0;
			m_statusFx.SetActive(false);
		}

		// Incomplete cells use the "h7" sprite variants; complete and claimed cells use the plain
		// ones.
		m_bg1.spriteName 										= complete ? "c1bg06" : "c1bg06h7";
		m_bg2.spriteName 										= complete ? "c1bg08" : "c1bg08h7";
		m_bg2_5.spriteName 										= complete ? "c1bg51" : "c1bg51h7";
		m_bg3.spriteName 										= complete ? "c1bg13" : "c1bg13h7";

		// Claimed cells show the claimed label and status sprite; all other cells show the claim
		// label.
		if(getReward)
		{
			m_statusSprite.spriteName							= "c2bg52";
			m_claim.gameObject.SetActive(false);
			m_claimed.gameObject.SetActive(true);
		}
		else
		{
			m_statusSprite.spriteName							= "c2bg40";
			m_claim.gameObject.SetActive(true);
			m_claimed.gameObject.SetActive(false);
		}
	}
}
