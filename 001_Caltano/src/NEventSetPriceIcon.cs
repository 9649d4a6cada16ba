using System;
using UnityEngine;

/// <summary>
/// Sets a price sprite from the lotto type and draw count carried in an NIntent.
/// </summary>
public class NEventSetPriceIcon : NTreeLeaf
{
	public UISprite m_sprite;
	protected override void TreeData(string eventKey, object intentData)
	{
		NIntent nIntent = intentData as NIntent;
		com.norbelio.common.proto.client.LottoType lType = nIntent.Value<com.norbelio.common.proto.client.LottoType>("_lottoType");
		int count = nIntent.Value<int>("_count");
		this.setPriceIcon(lType, count);
	}
	/// <summary>
	/// Each lotto type maps to a fixed sprite name. Types not listed in the switch leave the
	/// current sprite unchanged.
	/// </summary>
	private void setPriceIcon(com.norbelio.common.proto.client.LottoType lType, int oneOrTen)
	{
		switch (lType)
		{
		case com.norbelio.common.proto.client.LottoType.Stone:
			this.m_sprite.spriteName = "c2ic01";
			break;
		case com.norbelio.common.proto.client.LottoType.HeroFriendshipPoint:
			this.m_sprite.spriteName = "c2ic02";
			break;
		case com.norbelio.common.proto.client.LottoType.Gift:
			this.m_sprite.spriteName = "c2ic02";
			break;
		// For weapon draws, the lotto package decides whether the single or ten-draw option can be
		// used. "c2ic22" is used when it can; in every other case "c2ic02" is used.
		case com.norbelio.common.proto.client.LottoType.WeaponFriendshipPoint:
		{
			NDataLottoPackage lottoPackage = NGlobal.MGame.LottoPackage;
			if (oneOrTen.Equals(1))
			{
				if (lottoPackage.CanUseLottoWeaponOne())
				{
					this.m_sprite.spriteName = "c2ic22";
				}
				else
				{
					this.m_sprite.spriteName = "c2ic02";
				}
			}
			else if (oneOrTen.Equals(10))
			{
				if (lottoPackage.CanUseLottoWeaponTen())
				{
					this.m_sprite.spriteName = "c2ic22";
				}
				else
				{
					this.m_sprite.spriteName = "c2ic02";
				}
			}
			else
			{
				this.m_sprite.spriteName = "c2ic02";
			}
			break;
		}
		}
	}
}
