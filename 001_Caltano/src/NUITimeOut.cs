/*
 * A timeout overlay. Open shows it, stores the callback and restarts the timer. After m_timeShow
 * seconds or a click, Close calls the callback and hides the object.
 */
using UnityEngine;
using System.Collections;

public class NUITimeOut : NViewBase {

	public float m_timeShow = 2f;
	Callback m_callback;

	void OnClick() {
		NDebug.Log ("UITimeOut onclick ...");
		Close ();
	}

	public void Open(Callback callback) {
		gameObject.SetActive (true);
		m_callback = callback;

		// Stopping earlier coroutines makes a reopen restart the full wait instead of letting an
		// older timer close the overlay early.
		StopAllCoroutines ();

		StartCoroutine (CrontabTimer ());
	}

	IEnumerator CrontabTimer() {

		yield return new WaitForSeconds (m_timeShow);

		//超时
		Close ();
	}

	void Close() {
		m_callback ();
		this.gameObject.SetActive (false);
	}
}
