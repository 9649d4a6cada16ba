/*
 * Turns the object about its Y axis by m_rotateAngle times the tree event's number, which must fit
 * a 16-bit integer; angle 1 and data -3 turn 3 degrees the other way.
 */
using UnityEngine;

public class NEventRotate : NTreeLeaf {

	public float m_rotateAngle = 1f;

	protected override void TreeData(string eventKey, object data)
	{
		int value = System.Convert.ToInt16(data);
		gameObject.transform.Rotate(0, m_rotateAngle * value, 0);
	}

	[ContextMenu("Left")]
	private void OnLeft()
	{
		gameObject.transform.Rotate(0, m_rotateAngle, 0);
	}

	[ContextMenu("Right")]
	private void OnRight()
	{
		gameObject.transform.Rotate(0, -m_rotateAngle, 0);
	}
}
