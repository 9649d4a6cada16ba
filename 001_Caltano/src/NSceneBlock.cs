/*
 * Serializable record of a scene block: its transform, bounding centre and size, a boss flag, and
 * the group placed in it.
 */
using UnityEngine;

[System.Serializable]
public class NSceneBlock
{
	public Transform		Block;
	public Vector3			Center;
	public Vector3			Size;
	public bool				BossBlock;
	public NSceneGroup		Group;

	public NSceneBlock()
	{
	}

	public void Init(Vector3 vCenter, Vector3 vSize)
	{
		Center          =   vCenter;
		// The size keeps y and z but sets x to 0. For example, (10, 5, 8) becomes (0, 5, 8).
		Size            =   new Vector3(0, vSize.y, vSize.z);
    }
}
