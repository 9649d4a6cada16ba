/*
 * Animates a slider through a queue of fill targets. Each queued entry first runs 'count' full
 * fills to 1 and then a last fill to toValue. A single coroutine works through the queue, calls
 * the full callback after each full fill, and calls the over callback when the queue is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using com.norbelio.common.proto.client;

public class NEventSlider : MonoBehaviour
{
	public UISlider m_slider;
	/// <summary>
	/// Seconds each single fill takes.
	/// </summary>
	public float m_timeInterval;

	public float Value {
		get {
			return m_slider.value;
		}
		set {
			m_slider.value = value;
		}
	}
	
	/// <summary>
	/// Only the latest Play's callbacks are kept; both are cleared once the loop ends.
	/// </summary>
	private Callback m_fullCallback;
	private Callback m_overCallback;
	
	private bool m_running;
	/// <summary>
	/// True while one fill segment is running.
	/// </summary>
	private bool m_runOnce;

	private Queue<NValue> m_runQuene = new Queue<NValue>();

	private class NValue {
		public float toValue;
		public int count;
	}

	/// <summary>
	/// Resets the flags so that the next Play after re-enabling starts a new loop.
	/// </summary>
	void OnEnable() {
		m_running = false;
		m_runOnce = false;
	}




	/// <summary>
	/// E.g. Play(2, 0.3f, ...) from 0.5: fills 0.5 to 1, then 0 to 1, then 0 to 0.3, with two full
	/// callbacks and then one over callback.
	/// </summary>
	public void Play(int count, float toValue, Callback fullCallback, Callback overCallback) {


		NValue value = new NValue();
		value.count = count;
		value.toValue = toValue;

		m_overCallback = overCallback;
		m_fullCallback = fullCallback;

		m_runQuene.Enqueue(value);

		// If a loop is already running, the entry is still queued and the running loop will
		// process it. The callbacks are also replaced for that loop.
		if(!m_running) {
			StartCoroutine(_Tween());
		} else {
			NDebug.LogError("has running ...");
		}


	}
	
	private IEnumerator _Tween() {

		m_running = true;
		while(m_runOnce || m_runQuene.Count != 0) {

		if(!m_runOnce) {

			NValue data = m_runQuene.Peek();
			float fromValue = (float)m_slider.value;
			// A bar that is already full restarts from empty.
			if(fromValue >= 1) {
				fromValue = 0;
			}

			if(data.count == 0) {
				yield return StartCoroutine(_TweenOnce(fromValue, data.toValue));
				// The entry is removed only after its final partial fill.
				m_runQuene.Dequeue();
			} else {
				yield return StartCoroutine(_TweenOnce(fromValue, 1f));
				data.count--;
				if(m_fullCallback != null) {
					m_fullCallback();
				}
			}
		}
		
		}
		
		m_running = false;
		if(m_overCallback != null) {
			m_overCallback();
		}

		m_fullCallback = null;
		m_overCallback = null;
	}
	
	/// <summary>
	/// Moves the slider linearly from fromValue to toValue over m_timeInterval seconds, then sets
	/// it exactly to toValue. An interval of zero or less skips the loop and jumps straight to the
	/// target.
	/// </summary>
	private IEnumerator _TweenOnce(float fromValue, float toValue) {
		
		m_runOnce = true;
		float time = 0f;
		float valueLength = toValue - fromValue;
		
		while (time < m_timeInterval) {
			yield return null;
			
			float timeStep = Time.deltaTime;
			// The value uses the time before this frame's step is added, so it lags by one frame;
			// the assignment after the loop closes that gap.
			float value = fromValue + valueLength * (time / m_timeInterval);
			time += timeStep;
			
			m_slider.value = value;
		}
		
		m_slider.value = toValue;
		m_runOnce = false;
	}
}
