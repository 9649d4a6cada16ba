/*
 * Runs the Event coroutines of m_eventActivity strictly one after another, because each yield
 * waits for the nested coroutine to finish. NEventQualityOrderActivity overrides CrontabEvent to
 * choose between two such lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NEventOrderActivity : NTreeLeaf {

	public NEventContainerActivity[] m_eventActivity;
	
	protected override void TreeData(string eventKey, object data)
	{
		base.StartCoroutine(this.CrontabEvent());
	}
	
	protected virtual IEnumerator CrontabEvent()
	{
		for(int i = 0; i < m_eventActivity.Length; ++i)
		{
			yield return base.StartCoroutine(m_eventActivity[i].Event());
		}
	}
}
