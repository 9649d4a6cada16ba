/*
 * Moves this object vertically in step with a target object, scaled by moveValue, measured from
 * both objects' positions at Start.
 */
using UnityEngine;

public class NAutoMoveByObj : MonoBehaviour 
{
	
	public GameObject targetObj;
	
	float oldPos;
	float oldTargetPos;
	float currentTargetPos;
	
	public float moveValue = 1.0f;
	
	// Use this for initialization
	void Start () {
		oldPos = gameObject.transform.localPosition.y;
		oldTargetPos = targetObj.transform.localPosition.y;
	}
	
	// Update is called once per frame
	void Update () 
	{
		currentTargetPos = targetObj.transform.localPosition.y;
		
		if (!oldTargetPos.Equals(currentTargetPos))
		{
			float changePos = currentTargetPos - oldTargetPos;
			// Computed from the starting values rather than accumulated. A target that has risen
			// 10 with moveValue 0.5 places this object 5 above its own start.
			Vector3 tmpPos = new Vector3 (gameObject.transform.localPosition.x, oldPos + changePos * moveValue, gameObject.transform.localPosition.z);
			gameObject.transform.localPosition = tmpPos;
		}
	}
}
