/*
 * Receives animation event calls for an actor; DoEffect only logs an error when no owner is set,
 * and DoAudio does nothing.
 */
using UnityEngine;

public class NAnimationEvent : MonoBehaviour 
{
	#region public member
	[HideInInspector]
	public NActor m_pFrom = null;
	#endregion
	
	// do event
	public void DoEffect(string arg)
	{
        if (m_pFrom == null)
        {
			NDebug.LogError(gameObject.name + " has no owner!");
			return;
        }
	}
	
	// do audio
	public void DoAudio(string arg)
	{
	}
}
