/*
 * On any tree event, sets the object to the fixed m_isActive flag and ignores the data.
 */
using UnityEngine;

public class NEventActivity1 : NTreeLeaf 
{
	public GameObject m_eventObject;

	public bool m_isActive = false;
	
    protected override void TreeData(string eventKey, object data)
	{
		if(m_eventObject.activeSelf != m_isActive)
		{
			m_eventObject.SetActive(m_isActive);	
		}
	}
}
