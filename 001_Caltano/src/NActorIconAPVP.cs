/*
 * Extends the actor icon with a team marker: selecting shows the team sprite and a localized team
 * label and color-grays the icon, and deselecting hides the marker.
 */
using UnityEngine;

public class NActorIconAPVP : NActorIcon
{
    public UISprite  m_teamPic;
    public UILabel   m_teamIndex;
	
	public void SetSelect(bool isselect, int team) 
    {
        m_teamPic.gameObject.SetActive(isselect);
        m_teamIndex.gameObject.SetActive(isselect);
        shaderGray.IsColorGray = isselect;
		if(isselect) 
        {
            m_teamPic.spriteName = string.Empty;
            m_teamIndex.text = NManagerLanguage.TextByKeyAndValue("apvp_team", team);
        }
	}
}
