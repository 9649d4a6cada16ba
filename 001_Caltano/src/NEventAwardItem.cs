/*
 * Shows a price award as an icon, a count and a matching particle object. TreeData first turns off
 * every particle. It then fills the award from "_shopAwardType" and "_shopAwardPrice", or hides
 * the icon and label when no NIntent arrives.
 */
using com.norbelio.common.proto.client;
using UnityEngine;

public class NEventAwardItem : NTreeLeaf
{
	public UISprite m_spriteType;
	public UILabel m_labelNum;
	public GameObject[] goldParticals;

	public NEventAwardItem()
	{
	}

	protected override void TreeData(string eventKey, object data)
	{
		NIntent it = data as NIntent;
		for (int i = 0; i < this.goldParticals.Length; i++)
		{
			this.goldParticals[i].SetActive(false);
		}
		if (it != null)
		{
			CommonAwardType awardType = it.Value<CommonAwardType>("_shopAwardType");
			int count = it.Value<int>("_shopAwardPrice");
			this.SetAward(awardType, count);
		}
		else
		{
			(this.m_spriteType.gameObject).SetActive(false);
			(this.m_labelNum.gameObject).SetActive(false);
		}
	}

	private void SetAward(CommonAwardType awardType, int count)
	{
		(this.m_spriteType.gameObject).SetActive(true);
		(this.m_labelNum.gameObject).SetActive(true);
		this.m_labelNum.text = count.ToString();
		this.m_spriteType.spriteName = NGlobal.MGame.SetAwardIcon(awardType);
		// The award type value picks the particle index: 6, 7 and 8 map to 4, 5 and 6; 5 and 9
		// both map to 7; any other value v maps to v − 1, so type 3 lights index 2.
		int typeValue = (int)awardType;
		int p = 0;
		if (typeValue == 6)
		{
			p = 4;
		}
		else if (typeValue == 7)
		{
			p = 5;
		}
		else if (typeValue == 8)
		{
			p = 6;
		}
		else
		{
			p = ((typeValue != 5 && typeValue != 9) ? (typeValue - 1) : 7);
		}
		this.goldParticals[p].SetActive(true);
	}
}
