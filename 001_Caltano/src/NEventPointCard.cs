/*
 * Shows or hides a marker sprite on start and on each tree event: it is shown when some card can
 * star up, a wanted card's stones are enough, or some card can be equipped.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
using System.Collections.Generic;

public class NEventPointCard : NTreeLeaf {

	public UISprite m_pointSprite;

	protected override void OnStart()
	{
		this.HandleEvent();
	}

	protected override void TreeData(string eventKey, object data)
	{
		this.HandleEvent();
	}
	private void HandleEvent()
	{
		if (this.HandleEventImpl())
		{
			NDebug.Log("card point .. yes!");
			m_pointSprite.enabled = true;
			
		}
		else
		{
			NDebug.Log("card point .. no!");
			m_pointSprite.enabled = false;
		}
	}
	
	/// <summary>
	/// The checks run in that order and return at the first true one; an id of 0 from the package
	/// means no such card.
	/// </summary>
	private bool HandleEventImpl()
	{
		NDebug.Log("handle point card ...");
		NDataCardPackage cardpackage = NGlobal.MActor.CardInfoPackage;
		List<WantedCardInfo> wants = cardpackage.GetWantedCards();
		
		// 有卡牌可以升星
		int actorId = cardpackage.StarUpActorId();
		if (actorId != 0)
		{
			return true;
		}
		
		// 卡牌要求的卡片碎片够了
		for (int i = 0; i < wants.Count; ++i)
		{
			int wantedActorId = wants[i].ActorId;
			if (cardpackage.StoneIsEnoughByActorId(wantedActorId))
			{
				return true;
			}
		}
		
		// 有卡牌可以装备
		int idCanEquip = cardpackage.GetCardIdCanEquip();
		if(idCanEquip != 0)
		{
			return true;
		}
		
		return false;
	}
}
