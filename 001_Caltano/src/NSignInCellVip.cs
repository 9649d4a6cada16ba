/*
 * Shows this VIP corner with localized text 547 carrying the entry's VIP level when that level is
 * set, and hides the whole object when it is 0.
 */
using UnityEngine;

public class NSignInCellVip : MonoBehaviour
{
	public UILabel m_vipLabel;

	public void Event(int monthRegisterId)
	{
		NSysMonthRegister sysMonthRegister = NGlobal.SysMonthRgister[monthRegisterId];
		if (sysMonthRegister.VipLevel != 0)
		{
			gameObject.SetActive(true);
			m_vipLabel.text = NManagerLanguage.TextByKeyAndValue(547, new object[] { sysMonthRegister.VipLevel });
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}
