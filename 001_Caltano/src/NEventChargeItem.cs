/*
 * On Start, finds the first channel product matching m_type (1 weekly, 2 monthly, 3 lifelong card)
 * and writes its price into m_chargePrice through the recharge_price text.
 */
using UnityEngine;
using System.Collections.Generic;

public class NEventChargeItem : MonoBehaviour {

    public UILabel m_chargePrice;

    public int m_type = 1;//1:周卡,2:月卡

    /// <summary>
    /// The currency prefix is fixed from the client type when the component is created.
    /// </summary>
    private string m_money_format = NGameConfig.ClientType == EClientType.China ? "¥{0}" : "US${0}";

    void Start()
    {
        string productId = string.Empty;
		NProductInfo productInfo = null;
        List<string> productids = NGlobal.MGame.ProductPackage.GetProductsByChannel();
		for (int i = 0; i < productids.Count; i++)
		{
			string id = productids[i];
			NProductInfo info = NGlobal.ProductList.ProductInfoByProductId(id);
			if ((m_type == 1 && info.WeeklyCard) || (m_type == 2 && info.MonthlyCard) || (m_type == 3 && info.LifeLongCard))
			{
				productId = id;
				productInfo = info;
				break;
			}
		}
		// With no matching product, the label keeps its authored text.
		if (productInfo == null)
		{
			return;
		}
		string moneyString = string.Format(m_money_format, productInfo.RMB);
		// Overseas clients prefer the platform's localized store price and keep the formatted RMB
		// amount only when that price is empty.
		if (NGameConfig.ClientType == EClientType.Overseas)
		{
			string localPrice = NManagerPlatform.Instance.GetProductLocalePrice(productId);
			if (!string.IsNullOrEmpty(localPrice))
				moneyString = localPrice;
		}
		m_chargePrice.text = NManagerLanguage.TextByKeyAndValue("recharge_price", moneyString);
    }
}
