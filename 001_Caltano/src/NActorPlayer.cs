/*
 * Fills a player badge with a hero icon texture, a quality sprite name, a level number and a
 * player name.
 */
using UnityEngine;

public class NActorPlayer : MonoBehaviour 
{
	public UITexture icon;
	public UISprite iconquality;
	public UILabel level;
    public UILabel playerName;
	
	public void SetActorPlayer(string iconname, string qualityname, int lv, string pname)
	{
		icon.mainTexture = NManagerGame.LoadHeroIcon(iconname);
		iconquality.spriteName = qualityname;
		level.text = string.Format("{0}", lv);
        playerName.text = pname;
	}
}
