/*
 * Holds drop-motion values set from code and hidden in the Inspector, and plays a named clip on
 * the legacy Animation component if there is one.
 */
using UnityEngine;

public class NActionDropObj : MonoBehaviour {
	
	[HideInInspector]
	public Vector3 initDir;
	[HideInInspector]
	public Vector3 initPos;
	[HideInInspector]
	public Vector3 targetPos;
	[HideInInspector]
	public float nextTime;
	[HideInInspector]
	public int objValue;
	[HideInInspector]
	public float moveSpeed = 1;
	[HideInInspector]
	public float moveToTargetSpeed = 1;
	
	public void Play(string aniName)
	{
		if(animation != null)
		{
			animation.Play(aniName);
		}
	}
}
