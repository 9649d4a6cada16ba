/*
 * Raises a scroll view by m_height over m_SpeedTime seconds in 0.05 s steps each time tree data
 * arrives. The payload is ignored, and any earlier rise is stopped first.
 */
using System.Collections;
using UnityEngine;

public class NEventScollViewTrans : NTreeLeaf
{
	public UIScrollView m_scrollView;
	public float m_height;
	public float m_SpeedTime;
	private float _height;
	protected override void TreeData(string eventKey, object data)
	{
		base.StopAllCoroutines();
		base.StartCoroutine(this.RiseNumber());
	}
	private IEnumerator RiseNumber()
	{
		float heightLast = this.m_height;
		float time = 0f;
		while (time < this.m_SpeedTime)
		{
			float timeStep = 0.05f;
			// Example: m_height 100 and m_SpeedTime 1 give 5 units per step, about 20 steps.
			this._height = Mathf.Abs(this.m_height * (timeStep / this.m_SpeedTime));
			heightLast -= this._height;
			time += timeStep;
			this.m_scrollView.MoveRelative(new Vector3(0f, this._height, 0f));
			yield return new WaitForSeconds(timeStep);
		}
		// If any height remains after the loop by this count, one more step of the last step's
		// size is applied.
		if (heightLast > 1.401298E-45f)
		{
			this.m_scrollView.MoveRelative(new Vector3(0f, this._height, 0f));
		}
		yield break;
	}
}
