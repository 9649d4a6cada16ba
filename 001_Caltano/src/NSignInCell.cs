/*
 * Drives one day cell of a monthly sign-in calendar. Event looks up the month register entry,
 * updates the status sprites, starts or stops the today effect, and lazily creates the VIP corner
 * and one reward widget (item, card or currency), hiding widgets made for other award types.
 * Clicking today's cell while SignTimes differs from the entry's VipCount claims through
 * OnClickToday; other clicks open a description tip. After the sign request succeeds, the shared
 * SignInPackage counters are updated and Event runs again to redraw the cell.
 */
using System.Collections;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NSignInCell : MonoBehaviour
{
	public NTreeRoot m_treeRoot;
	public NSignInCellStatus m_cellStatus;
	public GameObject m_objectVipCorner;
	public GameObject m_objectWidget;
	public GameObject m_objectActorIcon;
	public GameObject m_objectCurrency;
	public GameObject m_objectEffect;
	public GameObject m_objectTipBox;

	/// <summary>
	/// Widgets are created on first need by Event as children of this cell and reused on later
	/// calls.
	/// </summary>
	private NSignInCellVip m_cellVip;
	private NUIWidgetStuff m_widgetStuff;
	private NActorIcon m_actorIcon;
	private NUICurrencyItem m_currencyItem;
	/// <summary>
	/// Award of the current entry, read by the widgets, the tip and the reward copies.
	/// </summary>
	private NRewardItemData m_awardData;
	private int m_monthRegisterId;

	public void Event(int monthRegisterId)
	{
		m_monthRegisterId = monthRegisterId;
		NSysMonthRegister sysMonthRegister = NGlobal.SysMonthRgister[m_monthRegisterId];
		m_awardData = sysMonthRegister.AwardData;
		m_cellStatus.Event(sysMonthRegister);

		// Once anything is signed today (SignTimes above zero) the effect is stopped; otherwise
		// only the cell whose AwardDay is today plays it.
		if (NGlobal.MGame.SignInPackage.SignTimes > 0)
		{
			ParticleSystem[] particles = m_objectEffect.GetComponentsInChildren<ParticleSystem>(true);
			for (int i = 0; i < particles.Length; i++)
			{
				particles[i].Stop();
			}
		}
		else if (sysMonthRegister.AwardDay == NGlobal.MGame.SignInPackage.TodayDay && NGlobal.MGame.SignInPackage.SignTimes == 0)
		{
			// The effect is moved to the cell's parent at the cell's local position, so it sits
			// beside the cell rather than under it and keeps that parent on later calls.
			m_objectEffect.transform.parent = transform.parent;
			m_objectEffect.transform.localPosition = transform.localPosition;
			ParticleSystem[] particles = m_objectEffect.GetComponentsInChildren<ParticleSystem>(true);
			for (int i = 0; i < particles.Length; i++)
			{
				particles[i].Play();
			}
		}

		// The corner is created only for entries with a VIP level but is kept afterwards;
		// NSignInCellVip.Event hides it when a later entry has VipLevel 0.
		if (sysMonthRegister.VipLevel != 0 && m_cellVip == null)
		{
			GameObject vipObject = CreateObject(m_objectVipCorner);
			m_cellVip = vipObject.GetComponent<NSignInCellVip>();
		}
		if (m_cellVip)
		{
			m_cellVip.Event(m_monthRegisterId);
		}

		// Each case creates its widget once, reactivates it if SetOtherObject hid it earlier, then
		// fills it.
		switch (m_awardData.AwardType)
		{
		case CommonAwardType.ITEM:
			if (m_widgetStuff == null)
			{
				GameObject widgetObject = CreateObject(m_objectWidget);
				m_widgetStuff = widgetObject.GetComponent<NUIWidgetStuff>();
			}
			if (!m_widgetStuff.gameObject.activeSelf)
			{
				m_widgetStuff.gameObject.SetActive(true);
			}
			m_widgetStuff.SetItemId(m_awardData.AwardId, m_awardData.AwardCount);
			break;
		case CommonAwardType.CARD:
			if (m_actorIcon == null)
			{
				GameObject actorObject = CreateObject(m_objectActorIcon);
				// The card icon is shrunk to 0.8 after CreateObject set unit scale.
				actorObject.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
				m_actorIcon = actorObject.GetComponent<NActorIcon>();
			}
			if (!m_actorIcon.gameObject.activeSelf)
			{
				m_actorIcon.gameObject.SetActive(true);
			}
			m_actorIcon.SetHeroListActorInfo(m_awardData.AwardId);
			break;
		case CommonAwardType.GOLD:
		case CommonAwardType.DIAMOND:
			if (m_currencyItem == null)
			{
				GameObject currencyObject = CreateObject(m_objectCurrency);
				m_currencyItem = currencyObject.GetComponent<NUICurrencyItem>();
			}
			if (!m_currencyItem.gameObject.activeSelf)
			{
				m_currencyItem.gameObject.SetActive(true);
			}
			m_currencyItem.SetCurrencyIcon(m_awardData.AwardType, m_awardData.AwardCount);
			break;
		// Unsupported types only log a warning, and SetOtherObject then hides all three widgets.
		default:
			NDebug.LogWarning("SignInCell has not impl! awardType : {0}", new object[] { m_awardData.AwardType });
			break;
		}
		// Hides widgets made for other award types, so when a cell is reused for a different award
		// only one reward widget stays visible.
		SetOtherObject(m_awardData.AwardType);
	}

	private void SetOtherObject(CommonAwardType awardType)
	{
		if (awardType != CommonAwardType.ITEM && m_widgetStuff != null)
		{
			m_widgetStuff.gameObject.SetActive(false);
		}
		if (awardType != CommonAwardType.CARD && m_actorIcon != null)
		{
			m_actorIcon.gameObject.SetActive(false);
		}
		if (awardType != CommonAwardType.DIAMOND && awardType != CommonAwardType.GOLD && m_currencyItem != null)
		{
			m_currencyItem.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Instantiates the prefab as a child of this cell at the local origin with unit scale.
	/// </summary>
	private GameObject CreateObject(GameObject objectModel)
	{
		GameObject obj = Instantiate(objectModel) as GameObject;
		obj.transform.parent = transform;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		return obj;
	}

	/// <summary>
	/// Opens the common description tip for this award, passing this cell and m_objectTipBox.
	/// </summary>
	private void OpenTips()
	{
		NIntent intent = new NIntent();
		intent.Push("rewardItemData", m_awardData);
		intent.Push("iconGO", gameObject);
		intent.Push("containerGO", m_objectTipBox);
		intent.Push("oriention", 2);
		NContainerLobby.Instance.OpenCommonDescTips(intent);
	}

	void OnClick()
	{
		NSysMonthRegister sysMonthRegister = NGlobal.SysMonthRgister[m_monthRegisterId];
		// SignTimes equal to VipCount means today is fully claimed; e.g. VipCount 2 with SignTimes
		// 1 still claims the VIP part.
		if (sysMonthRegister.AwardDay == NGlobal.MGame.SignInPackage.TodayDay && NGlobal.MGame.SignInPackage.SignTimes != sysMonthRegister.VipCount)
		{
			OnClickToday();
		}
		else
		{
			OpenTips();
		}
	}

	/// <summary>
	/// Builds a separate copy so each reward entry carries its own RewardVip flag, 0 for the normal
	/// part and 1 for the VIP part.
	/// </summary>
	private NRewardItemData CreateRewardData(int rewardVip)
	{
		NRewardItemData rewardData = new NRewardItemData();
		rewardData.AwardType = m_awardData.AwardType;
		rewardData.AwardId = m_awardData.AwardId;
		rewardData.AwardCount = m_awardData.AwardCount;
		rewardData.RewardVip = rewardVip;
		return rewardData;
	}

	public void OnClickToday()
	{
		NSysMonthRegister sysMonthRegister = NGlobal.SysMonthRgister[m_monthRegisterId];
		int signTimes = NGlobal.MGame.SignInPackage.SignTimes;
		// True when the entry's required VIP level is at or below the player's.
		bool vipReached = sysMonthRegister.VipLevel <= NGlobal.MGame.Vip.VipLevel;

		// Claimable when nothing is signed today, or the VIP level is reached and the VIP part is
		// still open. E.g. VipCount 2, entry level 3, player level 5: SignTimes 0 gives both
		// rewards, SignTimes 1 gives only the VIP reward.
		if (signTimes == 0 || (vipReached && signTimes != sysMonthRegister.VipCount))
		{
			// 0: normal reward only, 1: normal and vip reward, 2: vip reward only
			int rewardMode = 0;
			// With VipCount 1 the mode stays 0, so a single normal reward is shown.
			if (sysMonthRegister.VipCount != 1 && vipReached)
			{
				rewardMode = NGlobal.MGame.SignInPackage.SignTimes == 0 ? 1 : 2;
			}

			ArrayList rewards = new ArrayList();
			if (rewardMode == 0 || rewardMode == 1)
			{
				rewards.Add(CreateRewardData(0));
			}
			if (rewardMode == 1 || rewardMode == 2)
			{
				rewards.Add(CreateRewardData(1));
			}

			// The sign request is sent only from the reward dialog's callback, and the counters
			// change only in the request's callback.
			NContainerLobby.Instance.OpenRewardInfo(rewards, ERewardTip.Sign, delegate
			{
				NRequest.SendSignMessage(m_monthRegisterId, delegate
				{
					// Only the first sign of the day counts toward the day totals.
					if (NGlobal.MGame.SignInPackage.SignTimes == 0)
					{
						NGlobal.MGame.SignInPackage.SignInDays++;
						NGlobal.MGame.SignInPackage.SignInAll++;
					}
					// A reached VIP level completes the day by setting SignTimes to VipCount;
					// otherwise 1 leaves the VIP part open for a later claim.
					if (sysMonthRegister.VipLevel <= NGlobal.MGame.Vip.VipLevel)
					{
						NGlobal.MGame.SignInPackage.SignTimes = sysMonthRegister.VipCount;
					}
					else
					{
						NGlobal.MGame.SignInPackage.SignTimes = 1;
					}
					// A positive cumulative reward id is recorded once; the Contains check keeps
					// duplicates out.
					int rewardId = NGlobal.SysRankingAwardList.AddSignInAwardByCount(NGlobal.MGame.SignInPackage.SignInAll);
					if (rewardId > 0 && !NGlobal.MGame.SignInPackage.SignInRewardIDs.Contains(rewardId))
					{
						NGlobal.MGame.SignInPackage.SignInRewardIDs.Add(rewardId);
					}
					// Counters are updated before these notifications and before Event, so the
					// redraw reads the new values.
					m_treeRoot.Push("_accumulativeSignIn", null);
					m_treeRoot.Push("_signInTimesLabel", NGlobal.MGame.SignInPackage.SignInDays);
					Event(m_monthRegisterId);
					NForestRoot.Broadcast("_dailyCheckPoint");
				});
			});
		}
		else if (signTimes != sysMonthRegister.VipCount)
		{
			string text = NManagerLanguage.TextByKeyAndValue("signin_no_vip", new object[] { sysMonthRegister.VipLevel });
			NViewContainerBase.Instance.CreateInfo(text, EMessageType.EMT_TWOBTN, delegate
			{
				NContainerLobby.Instance.OpenChargePanel();
			}, null);
		}
		else
		{
			// Reached when today is fully claimed, for example when OnClickToday is called
			// directly.
			OpenTips();
		}
	}
}
