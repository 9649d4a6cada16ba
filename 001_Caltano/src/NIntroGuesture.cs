/*
 * Replays an NGUI drag as fake gesture input on the game container, then raises the end or cancel
 * event depending on how the release is judged.
 */
using UnityEngine;

public class NIntroGuesture : MonoBehaviour
{
	public EventDelegate m_dragStartEvent;
	public EventDelegate m_dragEndEvent;
	public EventDelegate m_dragCanelEvent;

	private Vector2 m_position									= Vector2.zero;

	void OnDragStart()
	{
		if(m_dragStartEvent != null) 
		{
			m_dragStartEvent.Execute();
		}
		
		// The fake position starts at the touch point, and OnDrag adds each delta to it.
		m_position 												= UICamera.currentTouch.pos;

		NDebug.Log(ELogFilter.AcmHacker, "IntroGuest.OnDragStart");
		NContainerGame.Instance.FakeGuestureOnPress(m_position);
	}
	
	void OnDrag(Vector2 delta)
	{
		m_position 												+= delta;
		NContainerGame.Instance.FakeGuestureOnDir(m_position);
	}
	
	void OnDragEnd()
	{
		// A true result from the release raises the end event; false raises the cancel event.
		if(NContainerGame.Instance.FakeGuestureOnRelease())
		{
			if(m_dragEndEvent != null)
			{
				m_dragEndEvent.Execute();
			}
		}
		else
		{
			if(m_dragCanelEvent != null)
			{
				m_dragCanelEvent.Execute();
			}
		}
	}
}
