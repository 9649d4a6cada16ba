/*
 * Tweens a UISlider between two values over timeTransform seconds, in fixed 0.05-second steps run
 * by a coroutine, with IsOver for polling; Start falls back to a UISlider on the same object.
 */
using UnityEngine;
using System.Collections;

public class NSliderTranform : MonoBehaviour {

	public UISlider	slider;

	public float	timeTransform;

	private float	m_fromValue;
	private float	m_toValue;
	private bool	m_isOver;

	void Start()
	{
		if(!slider)
		{
			slider = GetComponent<UISlider>();
		}
	}

	public bool IsOver
	{
		get{return m_isOver;}
	}

	public void StartTransformSlider(float fromValue,float toValue)
	{
		m_fromValue = fromValue;
		m_toValue = toValue;
		m_isOver = false;
		StopAllCoroutines();
		StartCoroutine(TweenNumber ());
	}

	IEnumerator TweenNumber ()
	{
	
		float time = 0 ;
		while (time < timeTransform) {
			float	timeStep = 0.05f;
			
			// Each step writes from + (to - from) * elapsed / timeTransform; e.g. from 0 to 1 over
			// 1 second, the step near 0.5 seconds writes about 0.5.
			float	value = (m_toValue - m_fromValue)*(time / timeTransform) + m_fromValue;
			
			slider.value = value;
			time += timeStep;
			if(time >= timeTransform) 
			{
				// Set one step before the final value is written; reset when a new tween starts.
				m_isOver = true;
			}
			yield return new WaitForSeconds(timeStep);
		}
		
		slider.value = m_toValue;
		


	}

}
