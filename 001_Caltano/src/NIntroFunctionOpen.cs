/*
 * Shows a left or right bubble pinned to a target object, and closes as soon as the NGUI selection
 * changes. Open starts two per-frame coroutines. One keeps m_go on the target's position. The
 * other waits for a new selection; if that selection is the target, it completes the intro and
 * forwards OnClick, and in either case it closes the bubble.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class NIntroFunctionOpen : NIntroBase
{
	public GameObject m_go;

	public NEventBounds m_leftObject;
	public UILabel m_leftText;

	public NEventBounds m_rightObject;
	public UILabel m_rightText;

	private int m_introId;
	private GameObject m_eventObject; 		// 记录对象

	public override void Open(int introId, GameObject eventObject)
	{
		m_introId 													= introId;
		m_eventObject 												= eventObject;

		m_go.transform.position 									= m_eventObject.transform.position;

		gameObject.SetActive(true);

		NIntroInfo sysIntroInfo 									= NGlobal.IntroInfo[introId];
		int position 												= sysIntroInfo.IntroShowTypeParam;
		// An IntroShowTypeParam of -1 picks the left bubble; any other value picks the right.
		if(position == -1)
		{
			m_rightObject.gameObject.SetActive(false);

			m_leftText.text 										= sysIntroInfo.TextResource;
			m_leftObject.Event();
		}
		else
		{
			m_leftObject.gameObject.SetActive(false);

			m_rightText.text 										= sysIntroInfo.TextResource;	
			m_rightObject.Event();		
		}

		StartCoroutine(CrontabCamera());
		StartCoroutine(CrontabPosition());
	}

	public override void Close(int introId)
	{
		// Deactivating the object stops both coroutines before m_eventObject is cleared, so
		// CrontabPosition never reads the cleared reference.
		base.Close(introId);

		m_eventObject = null;

		if(NContainerLobby.Instance != null)
			NContainerLobby.Instance.CheckBriefChat(false);
	}

	IEnumerator CrontabCamera()
	{
		// Only a change away from the object selected when the guide opened counts; a null
		// selection is ignored.
		GameObject lastObject = UICamera.selectedObject;

		while(true)
		{
			yield return null;

			if(UICamera.selectedObject != null && lastObject != UICamera.selectedObject)
			{
				NDebug.Log(ELogFilter.Intro, "hoveredObject.name : {0}, parent.name {1}, eventObject.name : {2}", UICamera.selectedObject.name, 
				           UICamera.selectedObject.transform.parent.gameObject.name, m_eventObject.name);
				if(UICamera.selectedObject == m_eventObject)
				{
					NDebug.Log(ELogFilter.Intro, "close function open ");
					NGlobal.MIntro.CompleteIntro(m_introId);

					// The click is re-sent to the target so the tap that ended the guide still
					// acts on it.
					m_eventObject.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
				}

				Close(0);
				yield break;
			}
		}
	}

	IEnumerator CrontabPosition()
	{
		while(true)
		{
			yield return null;

			m_go.transform.position 								= m_eventObject.transform.position;
		}
	}
}
