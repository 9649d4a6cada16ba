/*
 * Forwards NGUI click and drag notifications on this object to the assigned delegates; clicks are
 * dropped while Islock is true, but drags are always forwarded.
 */
using UnityEngine;

public class NLobbyMapIcon : MonoBehaviour 
{
	public EventDelegate iconEvent;

	public EventDelegate dragStart;
	public EventDelegate dragEnd;

    private bool m_islock;

    public bool Islock
    {
        get { return m_islock; }
        set { m_islock = value; }
    }

	void OnClick(){
        if (iconEvent != null && !Islock)
        {
			iconEvent.Execute();
		}
	}

	void OnDragStart(){
		if (dragStart != null) {
			dragStart.Execute();
		}
	}

	void OnDragEnd(){
		if (dragEnd != null) {
			dragEnd.Execute();
		}
	}
}
