/*
 * Fills one row with a usage count through text key 345, plus a diamond cost and a gold gain, each
 * drawn by an AwardItem.
 */
using com.norbelio.common.proto.client;
using UnityEngine;

public class NContinueUseData : MonoBehaviour
{
	public AwardItem m_costValue;
	public AwardItem m_getGoldValue;
	public UILabel m_useCountLabel;

	public NContinueUseData()
	{
	}

	public void SetContinueData(int cost, int getGold, int count)
	{
		this.m_useCountLabel.text = NManagerLanguage.TextByKeyAndValue(345, new object[]
		{
			count
		});
		this.m_costValue.SetAward(CommonAwardType.CAT_Diamond, cost, false);
		this.m_getGoldValue.SetAward(CommonAwardType.CAT_Gold, getGold, false);
	}
}
