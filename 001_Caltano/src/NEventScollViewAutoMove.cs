/*
 * Scrolls a UIScrollView in small steps after a delay when it receives a number. The number scales
 * both the duration (m_speedTime) and the total distance (m_offset). Each new payload stops the
 * running move and starts a new one.
 */
using System;
using System.Collections;
using UnityEngine;

public class NEventScollViewAutoMove : NTreeLeaf
{
	public enum EArragement
	{
		Horizontal,
		Vertical
	}
	public NEventScollViewAutoMove.EArragement m_arragement;
	public UIScrollView m_scrollView;
	public float m_waitTime;
	public float m_offset;
	public float m_speedTime = 1f;
	private float m_alloffset;
	private float m_currentoffset;
	private float m_alltime;
	protected override void TreeData(string eventKey, object data)
	{
		// Stopping first keeps two moves from running at once and adding their offsets together.
		base.StopAllCoroutines();
		float num = (float)Convert.ToDouble(data);
		// Example: data 2, m_speedTime 1 and m_offset 100 give 2 seconds and 200 units.
		this.m_alltime = num * this.m_speedTime;
		this.m_alloffset = num * this.m_offset;
		base.StartCoroutine(this.StartMove());
	}
	private IEnumerator StartMove()
	{
		yield return new WaitForSeconds(this.m_waitTime);
		float time = 0f;
		// With m_alltime at zero or below the loop never runs, so nothing moves.
		while (time < this.m_alltime)
		{
			float timeStep = 0.02f;
			// Each 0.02 s step moves by the share of the distance for that slice of time: with 200
			// units over 2 s that is -2 per step, about 100 steps. The sign is always negative,
			// whatever the sign of m_offset.
			this.m_currentoffset = -Mathf.Abs(this.m_alloffset) * (timeStep / this.m_alltime);
			if (this.m_arragement == NEventScollViewAutoMove.EArragement.Horizontal)
			{
				this.m_scrollView.MoveRelative(new Vector3(this.m_currentoffset, 0f, 0f));
			}
			else
			{
				this.m_scrollView.MoveRelative(new Vector3(0f, this.m_currentoffset, 0f));
			}
			time += timeStep;
			yield return new WaitForSeconds(timeStep);
		}
		yield break;
	}
}
