/*
 * A star-award box. Opening plays the first clip in openAndClose and gives each award cell the
 * chapter, the PVE type and its own index. Closing plays the second clip and returns to the
 * previous view 0.15 seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NUIStarBoxPanel : NViewBase {

	public NStarAwardCell[] m_starAwardCell;
	public Animation m_animation;
	public string[] openAndClose;


	#region Fields
	private int _chapter;
	private int _type;
	#endregion

	public override void OpenPanel (NIntent data)
	{
		base.OpenPanel(data);

		m_animation.Play(openAndClose[0]);

		_chapter = data.Value<int>("_chapter");
		_type = data.Value<int>("_pveType");

		for (int i = 0; i < m_starAwardCell.Length; i++) {


			m_starAwardCell[i].SetCurStarAwardCell(_chapter, _type, i);
		}
	}

	public void CloseStarBoxPanel() {

		m_animation.Play(openAndClose[1]);

		StartCoroutine (WaitingForPlayEnd());
	}
	
	IEnumerator WaitingForPlayEnd() {
		yield return new WaitForSeconds(0.15f);

		NViewContainerBase.Instance.BackView();
	}
}
