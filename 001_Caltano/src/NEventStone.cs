/*
 * Shows an actor's stone count as owned/required, a fixed text for a card at star 7, or only the
 * count for actor id 999.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventStone : NTreeLeaf
{
	public UILabel m_label;

	protected override void TreeData(string eventKey, object data) {
		
		int actorId = System.Convert.ToInt32(data);
		
		OwnedCardInfo cardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(actorId);

		int stoneCount = NGlobal.MGame.GetStoneByActorID(actorId);
		// A card at star 7 shows text 84 in place of any count.
		if(cardInfo != null && cardInfo.Star == 7) {

			m_label.text = NManagerLanguage.TextByKeyAndValue(84);
		} else if(actorId != 999) {
		
			int cardCount = NGlobal.MActor.CardInfoPackage.GhostStoneCountByActorId(actorId);
			m_label.text = string.Format("{0}/{1}", stoneCount, cardCount);
		} else {
			m_label.text = string.Format("{0}", stoneCount);
		}
	}
	
}
