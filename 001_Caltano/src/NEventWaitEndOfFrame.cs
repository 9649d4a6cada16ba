/*
 * Re-pushes the received data under nextEventKey at the end of the frame.
 */
using UnityEngine;
using System.Collections;

public class NEventWaitEndOfFrame : NTreeLeaf
{
	public string nextEventKey;

	object eventData;

	protected override void TreeData (string eventKey, object data)
	{
		eventData = data;

		// Cancelling the pending coroutine means several events in one frame produce a single push
		// carrying the latest data.
		StopAllCoroutines();
		StartCoroutine(_Crontab());
	}

	IEnumerator _Crontab()
	{
		yield return new WaitForEndOfFrame();

		Push(nextEventKey, eventData);
	}
}
