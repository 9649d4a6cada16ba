/*
 * Moves m_object to the local position in m_positionList chosen by the index each tree event
 * carries; an index at or past the list length leaves the object in place and is only logged.
 */
using UnityEngine;

public class NEventObjectAutoPosition : NTreeLeaf {

	public GameObject m_object;

	public Vector3[] m_positionList;

	protected override void TreeData(string eventKey, object data)
	{
		int index = System.Convert.ToInt32(data);
		if (index < m_positionList.Length)
		{
			m_object.transform.localPosition = m_positionList[index];
		}
		else
		{
			NDebug.LogError("index {0} is out of position list {1}", new object[]{index, m_positionList.Length});
		}
	}

}
