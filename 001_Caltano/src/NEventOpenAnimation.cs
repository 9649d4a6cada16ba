/*
 * Plays m_animation's default clip on every tree event, whatever the key or data.
 */
using UnityEngine;

public class NEventOpenAnimation : NTreeLeaf {

	public Animation m_animation;

	protected override void TreeData(string eventKey, object data)
	{
		m_animation.Play();
	}

}
