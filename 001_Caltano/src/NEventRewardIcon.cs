/*
 * Displays an award icon from its type and id: Event stores both and LoadIcon picks the display.
 * Diamond, Gold, Power and Guild show a fixed atlas sprite, while Item shows a quality frame,
 * optional stone or chip badges and a texture loaded asynchronously from the item table.
 */
using UnityEngine;
#pragma warning disable 168
public class NEventRewardIcon : MonoBehaviour {

	private const string kRMBResource = "c2ic02";
	
	private const string kGoldResource = "c2ic01";

	private const string kPowerResource = "c2ic03";

	private const string kGuildResource = "c2ic20";

	private const string kExpResource = "c2bg54";

	public UITexture m_texture;

	public UISprite m_sprite;

	public UISprite m_quality;

	public GameObject m_stoneIcon;

	public GameObject m_chipIcon;

	private com.norbelio.common.proto.client.CommonAwardType m_awardType;

	private int m_awardId;

	public void Event(com.norbelio.common.proto.client.CommonAwardType awardType, int awardId = 0)
	{
		m_awardType = awardType;
		m_awardId = awardId;
		LoadIcon();
	}

	/// <summary>
	/// Exactly one of the sprite and texture objects ends up active; sizes apply only to the sprite
	/// and default to 60 by 40.
	/// </summary>
	private void ShowSprite(bool sprite, int width = 60, int height = 40)
	{
		m_sprite.gameObject.SetActive(sprite);
		m_texture.gameObject.SetActive(!sprite);
		
		if (sprite)
		{
			m_sprite.width = width;
			m_sprite.height = height;
		}
	}

	private void LoadIcon()
	{
		switch(m_awardType)
		{
			// None shows the sprite at 76 by 24 without setting a sprite name.
			case com.norbelio.common.proto.client.CommonAwardType.None:
				ShowSprite(true, 76,24);
				break;

			case com.norbelio.common.proto.client.CommonAwardType.Diamond:
				ShowSprite(true);
				m_sprite.spriteName = kRMBResource;
				break;

			case com.norbelio.common.proto.client.CommonAwardType.Gold:
				ShowSprite(true);
				m_sprite.spriteName = kGoldResource;
				break;

			case com.norbelio.common.proto.client.CommonAwardType.Power:
				ShowSprite(true);
				m_sprite.spriteName = kPowerResource;
				break;

			// Heart, Exp and Honner change nothing, so the previous display stays.
			case com.norbelio.common.proto.client.CommonAwardType.Heart:
				break;

			case com.norbelio.common.proto.client.CommonAwardType.Exp:
				break;

			case com.norbelio.common.proto.client.CommonAwardType.Guild:
				ShowSprite(true);
				m_sprite.spriteName = kGuildResource;
				break;
			
			case com.norbelio.common.proto.client.CommonAwardType.Item:
				ShowSprite(false);

				NSysItemInfo info = NGlobal.SysItemInfoList[m_awardId];
				if (info != null)
				{
					// The texture stays hidden until the async load callback assigns the new
					// image, so the previous image does not show meanwhile.
					m_texture.enabled = false;
					m_quality.spriteName = NManagerGame.LittleQualityNameByInt(info.Quality);

					bool isStone = info.ItemType.Equals(EItemType.EST_GhostStone);
					m_stoneIcon.SetActive(isStone);

					bool isChip = info.ItemType.Equals(EItemType.EST_Chip);
					m_chipIcon.SetActive(isChip);

					NManagerGame.LoadStuffIconAsync(info.ResourceName, delegate(Texture texture)
					{
						m_texture.mainTexture = texture;
						m_texture.enabled = true;
					});
				}
				else
				{
					// An unknown item id is only logged; the texture object stays active with
					// whatever it last held.
					NDebug.LogError("Award.Item {0} not exit!", m_awardId);
				}
				break;

			case com.norbelio.common.proto.client.CommonAwardType.Honner:
				break;
		}
	}
}
#pragma warning restore 168
