/*
 * Picks the background and stamp sprites of a sign-in day cell from the entry's award day, today's
 * day and today's sign count, using sprite names set in the inspector. Past days and a fully
 * claimed today show the complete background with the sign-over stamp; future days show the
 * not-complete background; an unsigned today shows the today background; a partly claimed today
 * shows the partial background with the no-VIP stamp. The extra sign background object is shown
 * only with the complete background.
 */
using UnityEngine;

public class NSignInCellStatus : MonoBehaviour
{
	public UISprite m_spriteBg;
	public UISprite m_spriteSign;
	public UILabel m_labelSign;
	public GameObject m_objectSignBg;
	public string m_todayName;
	public string m_completeName;
	public string m_noCompleteName;
	public string m_noFullCompleteName;
	public string m_signOverName;
	public string m_noVipName;

	public void Event(NSysMonthRegister sysMonthRegister)
	{
		int signTimes = NGlobal.MGame.SignInPackage.SignTimes;
		int todayDay = NGlobal.MGame.SignInPackage.TodayDay;
		string bgName = string.Empty;
		string signName = string.Empty;

		if (sysMonthRegister.AwardDay < todayDay)
		{
			bgName = m_completeName;
			signName = m_signOverName;
		}
		else if (sysMonthRegister.AwardDay > todayDay)
		{
			bgName = m_noCompleteName;
		}
		else if (signTimes == 0)
		{
			bgName = m_todayName;
		}
		else if (signTimes == sysMonthRegister.VipCount)
		{
			bgName = m_completeName;
			signName = m_signOverName;
		}
		else
		{
			bgName = m_noFullCompleteName;
			signName = m_noVipName;
		}

		m_spriteBg.spriteName = bgName;
		// An empty stamp name hides the stamp sprite.
		if (!string.IsNullOrEmpty(signName))
		{
			m_spriteSign.spriteName = signName;
			m_spriteSign.gameObject.SetActive(true);
			// m_labelSign is hidden for every stamp but one sprite name, and this method never
			// turns it back on.
			if (!signName.Equals("c2bg57v"))
			{
				m_labelSign.gameObject.SetActive(false);
			}
		}
		else if (m_spriteSign.gameObject.activeSelf)
		{
			m_spriteSign.gameObject.SetActive(false);
		}

		if (bgName == m_completeName && !m_objectSignBg.activeSelf)
		{
			m_objectSignBg.SetActive(true);
		}
		else if (bgName != m_completeName && m_objectSignBg.activeSelf)
		{
			m_objectSignBg.SetActive(false);
		}
	}
}
