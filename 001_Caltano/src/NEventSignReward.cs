using com.norbelio.common.proto.client;
using UnityEngine;

/// <summary>
/// Displays one month sign-in award: its count and the icon widget that matches its award type.
/// </summary>
public class NEventSignReward : MonoBehaviour
{
	public NUIWidgetStuff m_stuff;
	public NUICurrencyItem m_currencyItem;
	public NActorIcon m_actorIcon;
	public UILabel m_countLabel;
	public void Event(int sysMonthRegisterId)
	{
		NSysMonthRegister nSysMonthRegister = NGlobal.SysMonthRgister[sysMonthRegisterId];
		NRewardItemData awardData = nSysMonthRegister.AwardData;
		// All three widgets are hidden first, so only the one matching the current type stays
		// visible.
		this.m_stuff.gameObject.SetActive(false);
		this.m_currencyItem.gameObject.SetActive(false);
		this.m_actorIcon.gameObject.SetActive(false);
		// The count label is set for every type, e.g. "x50", even for types that show no icon.
		this.m_countLabel.text = string.Format("x{0}", awardData.AwardCount);
		switch (nSysMonthRegister.AwardData.AwardType)
		{
		case CommonAwardType.CommonAwardType_Stuff:
			this.m_stuff.SetItemId(awardData.AwardId, 0);
			this.m_stuff.gameObject.SetActive(true);
			break;
		case CommonAwardType.CommonAwardType_Actor:
			this.m_actorIcon.SetHeroListActorInfo(awardData.AwardId);
			this.m_actorIcon.gameObject.SetActive(true);
			break;
		// Gold and Gem share the currency widget, which receives the award type to pick its icon.
		case CommonAwardType.CommonAwardType_Gold:
		case CommonAwardType.CommonAwardType_Gem:
			this.m_currencyItem.SetCurrencyIcon(awardData.AwardType, awardData.AwardCount);
			this.m_currencyItem.gameObject.SetActive(true);
			break;
		// Any other award type logs a warning and leaves every icon hidden.
		default:
			NDebug.LogWarning("EventSignReward has not impl! awardType : {0}", new object[]
			{
				awardData.AwardType
			});
			break;
		}
	}
}
