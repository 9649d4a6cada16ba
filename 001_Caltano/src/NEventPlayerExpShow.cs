/*
 * Fills a label and slider with the player's experience progress inside the current level, using
 * the rank table entries for this level and the next.
 */
using UnityEngine;

public class NEventPlayerExpShow : NTreeLeaf {

	public UILabel m_label;

	public UISlider m_slider;

	protected override void TreeData(string eventKey, object data)
	{
		com.norbelio.common.proto.client.PlayerInfo playerInfo = NGlobal.MGame.playerInfo;
		NPlayerRankInfo curPlayerData = NGlobal.PlayerRankInfoList[playerInfo.Level + 1];
		string value;
		float percent;
		if (curPlayerData != null)
		{
			NPlayerRankInfo beginPlayerInfo = NGlobal.PlayerRankInfoList[playerInfo.Level];
			int curValue = NGlobal.MGame.playerInfo.Exp - beginPlayerInfo.exp;
			int allValue = curPlayerData.exp - beginPlayerInfo.exp;
			// Example: thresholds 100 and 300 with Exp 250 give "150/200" and 0.75; with no
			// next-level entry the bar is full and a fixed text shows.
			percent = curValue / (float)allValue;
 			value = string.Format("{0}/{1}", curValue, allValue);
		}
		else
		{
			percent = 1f;
 			value = NManagerLanguage.TextByKeyAndValue(360);
		}
		
		m_label.text = value;
		m_slider.value = percent;	
	}
}
