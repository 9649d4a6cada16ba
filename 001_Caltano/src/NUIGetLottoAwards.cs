/*
 * Plays the result screen after a lotto draw and offers to draw again. OpenPanel reads the lotto
 * type, RPC type, draw count and price from the global lotto package, hides every result object,
 * shuffles the awarded items and starts WaitEffectsOver. That coroutine shows the intro background
 * for the lotto type unless this is a repeat draw, waits cdTime2, then calls ShowLottoAwardsList.
 * ShowLottoAwardsList shows a single result directly, or starts ContinuousItemsPlaying to reveal
 * several results one at a time. BuyAgain checks the matching currency, closes this view and asks
 * the package for another draw.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using UnityEngine;

public class NUIGetLottoAwards : NViewBase
{

	public GameObject m_overPanel;
	public GameObject m_tenObj;
	public GameObject m_onceObj;
	public GameObject m_vipObj;
	public UILabel[] m_buyNum;
	public UILabel m_titleLabel;
	List<LottoAwardsListData> m_lottoAwardsList;
	float _curPrice;
	int count;

	LottoType m_lottoType;
	LottoRPCType m_lottoRPCType;

	bool m_isBuyAgain;

	/// <summary>
	/// cdTime is the pause between revealed items; cdTime2 is the intro wait, which OpenPanel
	/// overwrites on every open.
	/// </summary>
	public float cdTime = 0.2f;
	public float cdTime2 = 1.0f;
	public NUIGetLottoAwards() { }

	public override void OpenPanel(NIntent intent)
	{
		var lottoPackage = NGlobal.MGame.LottoPackage;
		base.OpenPanel(intent);
		m_isBuyAgain = intent.Value<bool>("_isBuyAgain");

		m_lottoType = lottoPackage.GetLottoType();
		m_lottoRPCType = lottoPackage.GetLottoRpcType();
		// count is the number of draws for the current RPC type; it picks the price flag below and
		// limits which weapon-item check IsUseItemCanBuy can pass.
		count = lottoPackage.GetLottoCountByType(m_lottoRPCType);

		m_overPanel.SetActive(false);
		m_tenObj.SetActive(false);
		m_onceObj.SetActive(false);
		m_vipObj.SetActive(false);
		Push("mark_object", false);

		// MaskTouchEvent(false) here is paired with MaskTouchEvent(true) in WaitEffectsOver, which
		// runs after the intro wait.
		NGlobal.MGame.MaskTouchEvent(false);
		for (int i = 0; i < m_buyNum.Length; i++)
		{
			m_buyNum[i].text = NManagerLanguage.TextByKeyAndValue("lottogame_againbuy", new object[] {count});
		}

		// The flag passed for the price is true only when count is 1.
		_curPrice = lottoPackage.GetLottoPriceByType(m_lottoType, count == 1);
		var lottoTitle = string.Format("lottoGame_{0}", (int)m_lottoType);
		m_titleLabel.text = NManagerLanguage.TextByKeyAndValue(lottoTitle);

		var intentTitleIcon = new NIntent();
		intentTitleIcon.Push("_lottoType",m_lottoType);
		intentTitleIcon.Push("_count",count);
		Push("_setPriceIcon",intentTitleIcon);
		var priceString = string.Format("x{0}", _curPrice.ToString());
		Push("_buyPrice", priceString);
		var data = lottoPackage.GetOneLottoStuffAndCard();
		// RandomSortList empties the list returned by GetOneLottoStuffAndCard while it builds the
		// shuffled copy.
		m_lottoAwardsList = RandomSortList(data);


		if (lottoPackage.IsExistFirstRmbLotto())
		{
			Push("rmb_tip", "UITexture/cj004_1.png");
		}
		else
		{
			Push("rmb_tip", "UITexture/cj004_2.png");
		}

		// A repeat draw skips the intro wait entirely.
		if (m_isBuyAgain)
		{
			cdTime2 = 0.0f;
		}
		else
		{
			cdTime2 = 1.25f;
		}




		StartCoroutine(WaitEffectsOver());
	}

	void ShowLottoAwardsList()
	{
		// An empty result list shows nothing, and the over panel stays hidden.
		if (m_lottoAwardsList.Count > 0)
		{
			if (m_lottoAwardsList.Count.Equals(1))
			{
				m_onceObj.SetActive(true);
				m_tenObj.SetActive(false);
				m_vipObj.SetActive(false);
				// A single result is bound to the fixed key _lottoAwardData_11, separate from the
				// per-slot keys used for multiple results.
				var bind = string.Format("{0}_{1}", "_lottoAwardData",11);
				Push(bind, m_lottoAwardsList[0]);
				m_overPanel.SetActive(true);
			}
			else
			{
				m_onceObj.SetActive(false);
				m_tenObj.SetActive(false);
				m_vipObj.SetActive(false);
				if (m_lottoType.Equals(LottoType.LCT_BVT))
				{
					m_vipObj.SetActive(true);
					m_vipObj.GetComponent<NEventPlayAnimContiniu>().reStart();
				}
				else
				{
					m_tenObj.SetActive(true);
					m_tenObj.GetComponent<NEventPlayAnimContiniu>().reStart();
				}
				StartCoroutine(ContinuousItemsPlaying());
			}
		}
	}



	/// <summary>
	/// For each item it sets IsBreak, starts the slot animation and pushes the item to its slot
	/// key, then polls every frame until IsBreak is cleared elsewhere, so each reveal waits for the
	/// previous one. LCT_BVT slots use keys offset by 20, so the third item goes to
	/// _lottoAwardData_22; other types use the plain index, _lottoAwardData_2. The over panel
	/// appears after the last item, before the final cdTime wait.
	/// </summary>
	System.Collections.IEnumerator ContinuousItemsPlaying()
	{
		for (int i = 0; i < m_lottoAwardsList.Count; i++)
		{
			NGlobal.MGame.IsBreak = true;
			if (m_lottoType.Equals(LottoType.LCT_BVT))
			{
				m_vipObj.GetComponent<NEventPlayAnimContiniu>().SetGridsPlay(i);
				var eventKey = string.Format("{0}_{1}", "_lottoAwardData", i + 20);
				Push(eventKey, m_lottoAwardsList[i]);
			}
			else
			{
				m_tenObj.GetComponent<NEventPlayAnimContiniu>().SetGridsPlay(i);
				var eventKey = string.Format("{0}_{1}", "_lottoAwardData", i);
				Push(eventKey, m_lottoAwardsList[i]);
			}

			while (NGlobal.MGame.IsBreak)
			{
				yield return null;
			}

			if (i.Equals(m_lottoAwardsList.Count - 1))
			{
				m_overPanel.SetActive(true);
			}
			yield return new WaitForSeconds(cdTime);
		}

	}

	
	System.Collections.IEnumerator WaitEffectsOver()
	{
		var lottoType = NGlobal.MGame.LottoPackage.GetLottoType();
		var eventName = string.Empty;
		// On a repeat draw no background is pushed and eventName stays empty.
		if (!m_isBuyAgain)
		{
			if (lottoType == LottoType.LCT_GLT)
			{
				Push("gold_bg","UITexture/cj003.png");
				eventName = "gold_object";
			}
			else if (lottoType == LottoType.LCT_RLT)
			{
				Push("rmb_bg","UITexture/cj004.png");
				eventName = "rmb_object";
			}

			else if (lottoType == LottoType.LCT_WSL)
			{
				Push("weapon_bg","UITexture/cj006.png");
				eventName = "holy_weapon_obj";
			}
			else
			{
				Push("vip_bg","UITexture/cj005.png");
				eventName = "vip_object";

			}

			// The else branch above covers every type other than GLT, RLT and WSL, but only
			// LCT_BVT turns vip_object on here.
			Push("gold_object",lottoType == LottoType.LCT_GLT);
			Push("rmb_object",lottoType == LottoType.LCT_RLT);
			Push("vip_object",lottoType == LottoType.LCT_BVT);
			Push("holy_weapon_obj",lottoType == LottoType.LCT_WSL);
		}
		yield return new WaitForSeconds(cdTime2);
		Push("mark_object", true);
		NGlobal.MGame.MaskTouchEvent(true);
		// Hides the intro object chosen above, once the wait is over.
		Push(eventName, false);
		ShowLottoAwardsList();
	}


	/// <summary>
	/// Shuffles by repeatedly moving a random element into a new list; Random.Range with int
	/// arguments excludes its upper bound, so every index stays in range, and the input list ends
	/// up empty.
	/// </summary>
	public List<LottoAwardsListData> RandomSortList(List<LottoAwardsListData> data)
	{
		var newRandomedList = new List<LottoAwardsListData>();
		while (data.Count > 0)
		{
			var randomIndex = UnityEngine.Random.Range(0, data.Count);
			newRandomedList.Add(data[randomIndex]);
			data.RemoveAt(randomIndex);
		}
		return newRandomedList;
	}

	public void RefrenceLottoGame()
	{
		var type = NGlobal.MGame.LottoPackage.GetLottoRpcType();
		if (type.Equals(LottoRPCType.LRPT_NORMAL_DAY_FREE))
		{
			// Only the daily free normal draw calls RatedGame, passing the RPC type's name and 0.
			NManagerPlatform.Instance.RatedGame(LottoRPCType.LRPT_NORMAL_DAY_FREE.ToString(), 0);
		}
		NContainerLobby.Instance.BackView();

	}

	/// <summary>
	/// Weapon items only cover draw counts of 1 and 10; any other count returns false, so BuyAgain
	/// falls back to the RMB check.
	/// </summary>
	bool IsUseItemCanBuy()
	{
		var package = NGlobal.MGame.LottoPackage;
		if (count.Equals(1))
		{
			if (package.CanUseLottoWeaponOne())
			{
				return true;
			}
			return false;
		}
		else if (count.Equals(10))
		{
			if (package.CanUseLottoWeaponTen())
			{
				return true;
			}
			return false;
		}
		return false;
	}

	public void BuyAgain()
	{
		// Each branch calls BackView on this view before RequestLotto; a failed currency check
		// shows a prompt instead and leaves the view open.
		if (m_lottoType.Equals(LottoType.LCT_GLT))
		{

			if (NGlobal.MGame.playerInfo.Gold >= _curPrice)
			{
				NContainerLobby.Instance.BackView();
				// A normal single draw is requested again as LRPT_NORMAL_ONE_FREE, and the
				// rewritten value is also kept in m_lottoRPCType.
				if (m_lottoRPCType.Equals(LottoRPCType.LRPT_NORMAL_ONE))
				{
					m_lottoRPCType = LottoRPCType.LRPT_NORMAL_ONE_FREE;
				}
				NGlobal.MGame.LottoPackage.RequestLotto(m_lottoRPCType, false, true);
			}
			else
			{
				NContainerLobby.Instance.GoldLack();
			}
		}
		else if (m_lottoType.Equals(LottoType.LCT_RLT))
		{
			if (NGlobal.MGame.playerInfo.Rmb >= _curPrice)
			{
				NContainerLobby.Instance.BackView();
				// A diamond senior single draw is requested again as LRPT_SENIOR_ONE.
				if (m_lottoRPCType.Equals(LottoRPCType.LRPT_SENIOR_ONE_DEIAMOND))
				{
					m_lottoRPCType = LottoRPCType.LRPT_SENIOR_ONE;
				}
				NGlobal.MGame.LottoPackage.RequestLotto(m_lottoRPCType, false, true);
			}
			else
			{
				NContainerLobby.Instance.TipTopUp();
			}
		}
		else if (m_lottoType.Equals(LottoType.LCT_BVT))
		{
			if (NGlobal.MGame.playerInfo.Rmb >= _curPrice)
			{
				NContainerLobby.Instance.BackView();
				// LCT_BVT always repeats as LRPT_ADVANCED_ONE with the second argument true,
				// whatever the original RPC type was.
				NGlobal.MGame.LottoPackage.RequestLotto(LottoRPCType.LRPT_ADVANCED_ONE, true, true);
			}
			else
			{
				NContainerLobby.Instance.TipTopUp();
			}
		}
		else if (m_lottoType.Equals(LottoType.LCT_WSL))
		{
			// Weapon draws try items first and only use the RMB balance when IsUseItemCanBuy
			// returns false.
			if (IsUseItemCanBuy())
			{
				NContainerLobby.Instance.BackView();
				// A ten-draw weapon RPC type is changed to the one-draw type in both the item path
				// and the RMB path.
				if (m_lottoRPCType.Equals(LottoRPCType.LRPT_WEAPON_TEN_ITEM))
				{
					m_lottoRPCType = LottoRPCType.LRPT_WEAPON_ONE_ITEM;
				}
				NGlobal.MGame.LottoPackage.RequestLotto(m_lottoRPCType, false, true);
			}
			else if (NGlobal.MGame.playerInfo.Rmb >= _curPrice)
			{
				NContainerLobby.Instance.BackView();
				if (m_lottoRPCType.Equals(LottoRPCType.LRPT_WEAPON_TEN_ITEM))
				{
					m_lottoRPCType = LottoRPCType.LRPT_WEAPON_ONE_ITEM;
				}
				NGlobal.MGame.LottoPackage.RequestLotto(m_lottoRPCType, false, true);
			}
			else
			{
				NContainerLobby.Instance.TipTopUp();
			}
		}

	}
}
