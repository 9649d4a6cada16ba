/*
 * Overrides Event to play m_animation, poll once per frame until it stops, and then push
 * m_nextEventKey with null data so the next step starts only after the clip ends.
 */
using UnityEngine;
using System.Collections;

public class NEventPlayAnimation : NTreeLeaf {

	public Animation m_animation;

	public string m_nextEventKey;

	public override void Event()
	{
		m_animation.Play();
		base.StartCoroutine(_CrontabWaitAnimation());
	}

	private IEnumerator _CrontabWaitAnimation()
	{
		while(true) 
		{
			if (m_animation.isPlaying)
			{
				yield return 0;
			}
			else
			{
				break;
			}
		}
		
		this.Push(m_nextEventKey, null);
	}
}
