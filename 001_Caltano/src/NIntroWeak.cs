/*
 * A weak guide that shows the hand on a target and closes itself when the user selects anything
 * other than m_weakObject.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class NIntroWeak : NIntroBase {
    public GameObject m_weakObject;
    public NIntroHand m_introHand;
	
	private GameObject m_eventObject;
	protected int m_introId;

    public override void Open(int introId, GameObject eventObject)
	{
		m_introId 									= introId;

		gameObject.SetActive(true);

		m_introHand.Open(introId, eventObject, false);
		
		StartCoroutine(CrontabCamera());
	}

	IEnumerator CrontabCamera()
	{
		// The baseline is the selection at open time. Selecting m_weakObject keeps the guide open;
		// any other new selection closes it and ends the watch.
		GameObject lastObject = UICamera.selectedObject;
		while(true)
		{
			yield return null;

			if(UICamera.selectedObject != null && UICamera.selectedObject != null && lastObject != UICamera.selectedObject)
			{
				if(UICamera.selectedObject != m_weakObject)
				{
					NDebug.Log(ELogFilter.Intro, "hoveredObject.name : {0}, parent.name {1}", UICamera.selectedObject.name, UICamera.selectedObject.transform.parent.gameObject.name);
					Close(0);
					break;
				}
			}
		}
	}
}
