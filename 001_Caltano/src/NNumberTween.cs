/*
 * Counts a UILabel from one integer to another over timeScale seconds, rewriting the text every
 * 0.05 seconds from a coroutine that StartTween restarts, and finishes on the exact target value.
 */
using System.Collections;
using UnityEngine;

public class NNumberTween : MonoBehaviour
{
	public UILabel label;
	public float timeScale;

	private int m_fromNum;
	private int m_toNum;

	void Start()
	{
		if (!label)
		{
			label = GetComponent<UILabel>();
		}
	}

	public void StartTween(int fromNum, int toNum)
	{
		m_fromNum = fromNum;
		m_toNum = toNum;
		// Stopping any running tween first keeps an older coroutine from writing over the new
		// values.
		StopAllCoroutines();
		StartCoroutine(TweenNumber());
	}

	IEnumerator TweenNumber()
	{
		float time = 0f;
		while (time < timeScale)
		{
			float timeStep = 0.05f;
			// The value is interpolated linearly and then truncated toward zero, so 0 to 100 with
			// timeScale 1 shows 50 at time 0.5.
			float number = m_fromNum + (m_toNum - m_fromNum) * (time / timeScale);
			label.text = ((int)number).ToString();
			time += timeStep;
			yield return new WaitForSeconds(timeStep);
		}
		label.text = m_toNum.ToString();
	}
}
