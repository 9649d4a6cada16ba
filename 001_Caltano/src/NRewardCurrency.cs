/*
 * Shows the icon of an award type in a UISprite, sized 76 by 24 for VIP experience and 60 by 40
 * for any other type, with the sprite name from NGlobal.MGame.SetAwardIcon.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NRewardCurrency : MonoBehaviour
{
	public UISprite m_sprite;

	public void Event(CommonAwardType awardType)
	{
		LoadIcon(awardType);
	}

	private void ShowSprite(int width = 60, int height = 40)
	{
		m_sprite.width = width;
		m_sprite.height = height;
	}

	private void LoadIcon(CommonAwardType awardType)
	{
		if (awardType == CommonAwardType.VIP_EXP)
		{
			ShowSprite(76, 24);
		}
		else
		{
			ShowSprite(60, 40);
		}
		m_sprite.spriteName = NGlobal.MGame.SetAwardIcon(awardType);
	}
}
