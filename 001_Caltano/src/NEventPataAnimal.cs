/*
 * Animates a one-step scroll of the table view: the gear animation plays, touch is masked and the
 * Pata package is flagged as moving, then after one second the table's panel springs 229 units
 * lower at strength 9.
 */
using UnityEngine;
using System.Collections;

public class NEventPataAnimal : NTreeLeaf {

	public NTableView m_tableView;

	public UIPanel m_panel;

	public Animation m_gearAnimation;

	protected override void TreeData(string eventKey, object data)
	{
		base.StartCoroutine(this.WaitingForGear());
	}

	private IEnumerator WaitingForGear()
	{
		m_gearAnimation.Play();
		NGlobal.MGame.PataPackage.isMoveing = true;
		NGlobal.MGame.MaskTouchEvent(false);
		m_tableView.UpdateDrawCell();
		yield return new WaitForSeconds(1f);
		float x = m_tableView.m_panel.transform.localPosition.x;
		float y = m_tableView.m_panel.transform.localPosition.y - 229f;
		Vector3 pos = new Vector3(x, y, 0f);
		SpringPanel sp = SpringPanel.Begin(m_tableView.m_panel.gameObject, pos, 9f);
		// Runs once the spring ends and is the step that unmasks touch again: it stops the gear,
		// clears isMoveing, copies curLayer into SLayer and redraws the table.
		sp.onFinished = delegate()
		{
			m_gearAnimation.Stop();
			NGlobal.MGame.PataPackage.isMoveing = false;
			NGlobal.MGame.PataPackage.SLayer = NGlobal.MGame.PataPackage.curLayer;
			m_tableView.TableChange();
			m_tableView.UpdateDrawCell();
			NGlobal.MGame.MaskTouchEvent(true);
		};
	}

}
