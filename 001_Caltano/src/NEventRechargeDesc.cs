/*
 * On start finds the first product of the current channel that is a monthly card (m_type 1) or
 * lifelong card (m_type 2), then writes its price and diamond amount into the description labels;
 * with no match the labels are left untouched.
 */
using UnityEngine;
using System.Collections.Generic;

public class NEventRechargeDesc : MonoBehaviour {

	public UILabel[] m_desc1;

	public UILabel[] m_desc2;

	public UILabel m_desc4;

	public int m_type = 1;

	/// <summary>
	/// Prices take a "¥" or "US$" prefix by client type; overseas clients then prefer the
	/// platform's localized price for the product whenever it is non-empty.
	/// </summary>
	private string m_money_format = NGameConfig.ClientType == EClientType.China ? "¥{0}" : "US${0}";

	void Start()
	{
		string key = string.Empty;
		NProductInfo info = null;
		List<string> products = NGlobal.MGame.ProductPackage.GetProductsByChannel();
		for (int i = 0; i < products.Count; ++i)
		{
			string productId = products[i];
			NProductInfo productInfo = NGlobal.ProductList.ProductInfoByProductId(productId);
			
			if ((m_type == 1 && productInfo.MonthlyCard) || (m_type == 2 && productInfo.LifeLongCard))
			{
				key = productId;
				info = productInfo;
				break;
			}
		}

		if (info == null)
		{
			return;
		}

		string rmbValue = string.Format(m_money_format, info.RMB);
		if (NGameConfig.ClientType == EClientType.Overseas)
		{
			string localeRMB = NManagerPlatform.Instance.GetProductLocalePrice(key);
			if(string.IsNullOrEmpty(localeRMB) == false)
			{
				rmbValue = localeRMB;
			}
		}

		for(int i = 0; i < m_desc1.Length; ++i)
		{
			m_desc1[i].text = NManagerLanguage.TextByKeyAndValue("template2_desc1", rmbValue);
		}
		
		for(int i = 0; i < m_desc2.Length; ++i)
		{
			m_desc2[i].text = NManagerLanguage.TextByKeyAndValue("template2_desc3", info.Diamond);
		}

		m_desc4.text = NManagerLanguage.TextByKeyAndValue("template2_buyRewards2", info.Diamond);
	}
}
