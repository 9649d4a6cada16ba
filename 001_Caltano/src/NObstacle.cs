/*
 * Opens and closes an obstacle by playing one named clip backward or forward. Start caches the
 * clip's state, and both Open and Close use that cached state.
 */
using UnityEngine;

public class NObstacle : MonoBehaviour 
{
	public Animation		m_pAnim;
	public string			m_sAnimName = string.Empty;

	private AnimationState	m_pAnimState;

	private void Start()
	{
		if(m_pAnim.GetClip(m_sAnimName) != null)
		{
			m_pAnimState = m_pAnim[m_sAnimName];
		}
		else
		{
			// If the clip is missing, m_pAnimState stays null.
			NDebug.LogError("{0} has no anim {1} name!", gameObject.name, m_sAnimName);
		}
	}

	public void Open()
	{
		// Starting at the clip's end with speed -1 plays it in reverse.
		m_pAnimState.time = m_pAnim[m_sAnimName].length;
		m_pAnimState.speed = -1;
		m_pAnim.Play(m_sAnimName);
	}

	public void Close()
	{
		m_pAnimState.time = 0;
		m_pAnimState.speed = 1;
		m_pAnim.Play(m_sAnimName);
	}
}
