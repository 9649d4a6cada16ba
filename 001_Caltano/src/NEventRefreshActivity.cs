/*
 * On a tree event asks the activity package for its data with DirtyData as callback, and refreshes
 * at once if data comes back; a refresh pushes the first player event's type as "_TemplateIdData"
 * and "_activityBtnTabel".
 */
using UnityEngine;
using System.Collections.Generic;

public class NEventRefreshActivity : NTreeLeaf {

	private List<com.norbelio.common.proto.client.PlayerEvent> m_playerEvents = new List<com.norbelio.common.proto.client.PlayerEvent>();

	protected override void TreeData (string eventKey, object data)
	{
		if(NGlobal.MGame.ActivityPackage.GetData(this.DirtyData)!=null){
			this.DirtyData();
		}
	}

	private void DirtyData ()
	{
		m_playerEvents = NGlobal.MGame.ActivityPackage.GetData(null) as List<com.norbelio.common.proto.client.PlayerEvent>;
		this.Push("_TemplateIdData",m_playerEvents[0].Type);
		this.Push("_activityBtnTabel",m_playerEvents[0].Type);
	}
}
