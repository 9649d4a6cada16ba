/*
 * Moves m_eventObject to the local position chosen from m_positions by the index in each tree
 * event; an index at or past the array length is only logged.
 */
using UnityEngine;

public class NEventPosition : NTreeLeaf {

	public GameObject m_eventObject;

	public Vector3[] m_positions;

	protected override void TreeData(string eventKey, object data)
	{
		int index = System.Convert.ToInt32(data);
		if (index < m_positions.Length)
		{
			m_eventObject.transform.localPosition = m_positions[index];
		}
		else
		{
			NDebug.LogError("EventPosition index : {0} not find!", index);
		}
	}
}
