/*
 * Shows mail attachments in parallel arrays of item views and actor icons, where slot i uses one
 * array or the other depending on the type.
 */
using UnityEngine;

public class NUIMailItem2 : MonoBehaviour
{
	public NUIWidgetStuff[] m_stuffItems;
	public NActorIcon[] m_actorIcon;

	public void  reStart(){
		if (m_stuffItems.Length > 0) {
			for(int i =0; i<m_stuffItems.Length;i++){
				m_stuffItems[i].gameObject.SetActive(false);
			}
		}
		if (m_actorIcon.Length > 0) {
			for(int i =0; i<m_actorIcon.Length;i++){
				m_actorIcon[i].gameObject.SetActive(false);
			}
		}
	}

	public void GetAttachmentStuff(int i, int itemId, int count,int _type){
		// Type 11 fills actor icon i and ignores count; any other type fills item view i.
		if(_type.Equals(11)){
			m_actorIcon[i].gameObject.SetActive(true);
			m_actorIcon[i].SetHeroListActorInfo(itemId);
		}
		else{
			m_stuffItems[i].gameObject.SetActive(true);
			m_stuffItems[i].SetItemId(itemId,count);
		}

	}
}
