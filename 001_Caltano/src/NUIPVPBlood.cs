/*
 * Shows the opposing side's heroes in the PVP battle panel, one NPlayerItem per slot, and tracks
 * which slot is selected and each slot's skill cooldown. Draw rebuilds playerItems from the grid's
 * children on open and on refresh, and the other methods work on the array Draw filled.
 * m_CurrentIndex is -1 when no slot is selected.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using UnityEngine;


public class NUIPVPBlood:NViewBase
{

	public NSliderTrack trackslider;
	public UILabel m_pBloodLabel;
	public GameObject grid;

	[HideInInspector]
	public NPlayerItem[] playerItems;

	private int m_CurrentIndex = -1;
	
	public override void OpenPanel (NIntent data)
	{
		base.OpenPanel (data);
		Draw(data);
	}

	public override void RefreshPanel ()
	{
		base.RefreshPanel ();
		Draw(null);
		// A refresh also zeroes every slot's skill cooldown.
		for(int i=0;i<playerItems.Length;i++){
			playerItems[i].ChangeSkillCd = 0;
		}
	}

	public void ClearPlayerItem() {
		for(int i=0;i<playerItems.Length;i++){
			playerItems[i].gameObject.SetActive(false);
		}
	}

	public void SetPlayerItem(string resName, int quality, int starNum, int itemIdx)
	{
		// Indexes past the array are ignored.
		if(itemIdx < playerItems.Length)
		{
			NPlayerItem item = playerItems[itemIdx];
			item.SetCurrentState(false);
			item.SetPlayerIcon(resName,starNum);
			item.SetQuality_Rect(quality);
			item.CurrentItemIndex = itemIdx;
		}
	}
	
	public void ChangeCurrentIndex(int index)
	{
		// Does nothing when the index is unchanged. Otherwise it marks only that slot as current
		// and tells every item which index is selected.
		if(m_CurrentIndex!=index){
			m_CurrentIndex = index;
			for(int i=0;i<playerItems.Length;i++){

				if(i.Equals(index))
					playerItems[i].SetCurrentState(true);
				else
					playerItems[i].SetCurrentState(false);

				playerItems[i].CurrentHeroIndex = m_CurrentIndex;
			}
		}
	}

	public void CloseCurrentIndex(){
		// Clears the highlight on all slots only if one was selected, then resets the index to -1.
		if(m_CurrentIndex!= -1){
			for(int i=0;i<playerItems.Length;i++)
				playerItems[i].SetCurrentState(false);
			m_CurrentIndex = -1;
		}
	}

	public void ChangeHeroAttack(int index, float cd)
	{
		for(int i=0;i<playerItems.Length;i++)
		{
			if(index.Equals(i))
			{
				playerItems[i].ChangeSkillCd = cd;
			}
		}
	}

	public void SyncUseSkill(int index){
		for(int i=0;i<playerItems.Length;i++){			
			if(index.Equals(i)){
				playerItems[i].SyncSkill();
			}             
		}
	}

	void Draw (NIntent data)
	{
		// Passing true includes inactive children, so hidden slots are still found and can be
		// shown again.
		playerItems = grid.GetComponentsInChildren<NPlayerItem>(true);

		List<OwnedCardInfo> heroList = null;

		NBattleFieldState state = NGlobal.MBattleField.BattleFieldState;

		// Shows the other side: an attacking player sees the defence list, and a defender sees the
		// attack list.
		if(state.ThisActorSide == EActorSide.EAS_Attack)
		{
			heroList = state.CurDefenceInfoList;
		}
		else
		{
			heroList = state.CurAttackInfoList;
		}

		// Fills exactly four slots. A slot past the list's end or holding the empty actor id is
		// hidden, so a list of three hides slot 3.
		for(int i=0;i<4;i++)
		{
			if (i>=heroList.Count || heroList[i].ActorId == NConstValue.EmptyActorID) {
				playerItems[i].gameObject.SetActive(false);
				continue;
			}
			playerItems[i].gameObject.SetActive(true);
			NHeroInfo heroInfo = NGlobal.HeroInfoList [heroList[i].ActorId];
			SetPlayerItem(heroInfo.UIIcon,heroList[i].Quality,heroList[i].Star, i);
					
		}

	}

}
