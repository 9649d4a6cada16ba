/*
 * Fills a row of selectable enemy icons from card infos, marks dead ones and shows power, then
 * drives one HP slider and percentage label.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NActorIconGroup : MonoBehaviour 
{
	public NActorIconSelect[] enemyActors;
	public UISlider hpSlider;
	public UILabel sliderProgress;
    
    [HideInInspector]
    public int modelindex = -1;
    [HideInInspector]
    public bool showPower = true;
	
	public void SetActorIcon(List<OwnedCardInfo> infos) 
	{
		float hppercent = 0.0f;
        // Every icon is hidden first, so when there are fewer infos than icons the extra ones stay
        // hidden.
        for (var i = 0; i < enemyActors.Length; i++)
        {
            enemyActors[i].gameObject.SetActive(false);
        }
		// Each info is written into the icon at the same index, so infos.Count must not exceed
		// enemyActors.Length.
		for(var i = 0; i < infos.Count; ++ i) 
		{
			enemyActors[i].gameObject.SetActive(true);
			var val = infos[i];
			var iconconfig = NGlobal.HeroInfoList[val.ActorId];
            enemyActors[i].SetActorInfo(iconconfig.UIIcon, val.Quality, val.Star, val.Level);
			if (modelindex != -1)
			{
                hppercent = val.OwnedCardInfoHpMpList[modelindex].Hp;
			}
            else
            {
                hppercent = 1f;
            }
            // Only an HP of exactly 0 marks the icon dead.
            if (hppercent.Equals(0f))
			{
				enemyActors[i].SetDead(true);
			}
			else
			{
				enemyActors[i].SetDead(false);
			}
			
			if(showPower) {
				enemyActors[i].powerSlider.gameObject.SetActive(true);
				if (modelindex != -1)
				{
					enemyActors[i].SetPower(val.OwnedCardInfoHpMpList[modelindex].Mp);										
				}
                else
                {
                    enemyActors[i].SetPower(0f);
                }
			}
			else {
				enemyActors[i].powerSlider.gameObject.SetActive(false);
				enemyActors[i].SetPower(0);
			}
		}
		// hppercent still holds the last card's value after the loop; an empty list leaves it at
		// 0. A value of 0.5 shows "50".
		hpSlider.value = hppercent;
		sliderProgress.text = string.Format("{0}", (int)(hppercent * 100.0f));
	}
	
	public void SetActorIcon(System.Collections.ArrayList infos)
	{
		List<OwnedCardInfo> infosinner = new List<OwnedCardInfo>();
		for(int i=0; i<infos.Count; ++i)
		{
			// The as cast stores null for any element that is not an OwnedCardInfo.
			infosinner.Add(infos[i] as OwnedCardInfo);
		}
		SetActorIcon(infosinner);
	}
}
