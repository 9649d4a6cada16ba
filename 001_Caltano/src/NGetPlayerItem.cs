/*
 * Fills one player entry: the label text comes from quality and actor id together, the texture is
 * a hero icon loaded by name, and the frame is a small quality sprite.
 */
using UnityEngine;

public class NGetPlayerItem : MonoBehaviour 
{
	public UITexture _iconSprite;
	public UILabel _name;
	public UISprite iconQuality;

	public void SetPlayerItemName(int actorId,int quality)
	{
		_name.text = NManagerGame.QualityNameText(quality,actorId);
    }

	public void SetIconSprite(string iconname)
	{
		_iconSprite.mainTexture = NManagerGame.LoadHeroIcon (iconname);
    }

    public void SetIconQuality(int quality)
    {
        iconQuality.spriteName = NManagerGame.LittleQualityNameByInt(quality);
    }
}
