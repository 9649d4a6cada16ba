/*
 * Fills one equipment entry: a name label, a stuff icon texture loaded by name, and a small
 * quality sprite chosen from an integer quality.
 */
using UnityEngine;

public class NGetEquipmentItem : MonoBehaviour 
{
	public UITexture _iconSprite;
	public UILabel _name;
	public UISprite iconQuality;

	public void SetEquipmentItemName(string name)
	{
		_name.text = name;
	}
	
	public void SetIconSprite(string iconname)
	{
		_iconSprite.mainTexture = NManagerGame.LoadStuffIcon(iconname);
	}

	public void SetIconQuality(int quality)
	{
		iconQuality.spriteName = NManagerGame.LittleQualityNameByInt(quality);
	}
}
