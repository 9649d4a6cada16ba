/*
 * On a tree event, converts the payload to a bool and shows the second mail object only when it is
 * false.
 */
using UnityEngine;

public class NEventShowMailPanel : NTreeLeaf
{
	public GameObject m_eMail2;

    protected override void TreeData(string eventKey, object data) 
	{
		base.TreeData (eventKey, data);
		bool show = System.Convert.ToBoolean (data);
		m_eMail2.SetActive (!show);
	}
}
