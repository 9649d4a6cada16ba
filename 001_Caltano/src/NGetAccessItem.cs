/*
 * Fills one access entry with a name label, an icon texture loaded as a hero or level icon, and a
 * small quality sprite.
 */
using UnityEngine;

public class NGetAccessItem : MonoBehaviour 
{
	public UITexture _iconSprite;
	public UILabel _name;

	public UISprite m_quality;


	public void SetAccessName(string name)
	{
		_name.text = name;
	}

	public void SetIconSprite(string iconname)
	{
		_iconSprite.mainTexture = NManagerGame.LoadHeroIcon(iconname);
	}

	public void SetLevlIcon(string icon,bool isVisibale)
	{
		if (isVisibale) {
			_iconSprite.mainTexture = NManagerGame.LoadLevelIcon(icon);
		}
		_iconSprite.gameObject.SetActive(isVisibale);

	}

	/// <summary>
	/// The sprite name is set even when isVisibale is false, unlike SetLevlIcon, which skips
	/// loading the texture when hidden.
	/// </summary>
	public void SetBossQuality(int bossQuality,bool isVisibale)
	{
		m_quality.gameObject.SetActive(isVisibale);
		m_quality.spriteName = NManagerGame.LittleQualityNameByInt(bossQuality);
		
	}
}
