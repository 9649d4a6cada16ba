/*
 * Fills one player entry with a name, level, icon and frame sprite, writing the same level into
 * both level labels, then activates the entry.
 */
using UnityEngine;
using TouchScript.Gestures;
using com.norbelio.common.proto;

public class NVideoPlayerItem : MonoBehaviour {

	public UITexture m_pIcon;
	
	public UISprite m_pFrame;
	
	public UILabel m_pLV;
	
	public UILabel m_pTeamLV;
	
	public UILabel m_pName;
	
	
	public void Init(string sName, string sFrame, string sIcon,int iLv)
	{
		m_pName.text = sName;
		m_pLV.text = iLv.ToString();
		m_pTeamLV.text = iLv.ToString();
		m_pIcon.mainTexture = NManagerGame.LoadHeroIcon(sIcon);
		
		m_pFrame.spriteName = sFrame;
		
		gameObject.SetActive(true);
	}
	
}
