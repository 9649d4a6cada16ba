/*
 * Shows one award as an icon and a count label; SetAward can put an "x" before the count and gets
 * the sprite name from NGlobal.MGame.SetAwardIcon.
 */
using com.norbelio.common.proto.client;
using UnityEngine;

public class AwardItem : MonoBehaviour
{
	public UISprite m_spriteType;
	public UILabel m_labelNum;

	public AwardItem()
	{
	}

	public void SetAward(CommonAwardType awardType, int count, bool isHave_x = false)
	{
		if (isHave_x)
		{
			this.m_labelNum.text = string.Format("x{0}", count);
		}
		else
		{
			this.m_labelNum.text = count.ToString();
		}
		this.m_spriteType.spriteName = NGlobal.MGame.SetAwardIcon(awardType);
	}
}
