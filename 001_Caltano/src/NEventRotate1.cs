/*
 * Each tree event restarts a coroutine that moves the object's local Z angle linearly from
 * m_fromZValue to m_toZValue over m_timeInterval seconds, one step per frame, ending exactly at
 * the target.
 */
using UnityEngine;
using System.Collections;

public class NEventRotate1 : NTreeLeaf {

	public float m_timeInterval = 1.0f;

	public float m_fromZValue;

	public float m_toZValue = 1f;

	protected override void TreeData(string eventKey, object data)
	{
		this.StopAllCoroutines();
		base.StartCoroutine(this.CrontabRotate());
	}

	private IEnumerator CrontabRotate()
	{
		float timeValue = 0f;
		while(timeValue < m_timeInterval)
		{

			Quaternion rotationQ = gameObject.transform.localRotation;
			// Example: from 0 to 90 over 1 second gives 45 degrees at 0.5 seconds.
			float value = m_fromZValue + (m_toZValue - m_fromZValue) / m_timeInterval * timeValue;

			rotationQ.z = value;
			gameObject.transform.localRotation = Quaternion.Euler(0, 0, value);

			timeValue += Time.deltaTime;
			yield return null;
		}

		Quaternion rotation = gameObject.transform.localRotation;
		rotation.z = m_toZValue;
		gameObject.transform.localRotation = Quaternion.Euler(0, 0, m_toZValue);
	}
}
