/*
 * Runs delegates on click while passing drag, scroll and press events on to a UIDragScrollView, so
 * dragging on this control still moves the scroll view.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 拖动 事件单位
/// </summary>
public class NEventDragScrollView : MonoBehaviour
{
    public UIDragScrollView m_dragScrollView;
	public List<EventDelegate> m_eventDelegate;
	
	private void OnClick()
    {
        EventDelegate.Execute(m_eventDelegate);
    }

    private void OnDrag(Vector2 delta)
    {
        // With no scroll view assigned, these events are dropped; clicks still run the delegates.
        if (m_dragScrollView != null)
        {
            m_dragScrollView.OnDrag(delta);
        }
    }

    private void OnScroll(float delta)
    {
        if (m_dragScrollView != null)
        {
            m_dragScrollView.OnScroll(delta);
        }
    }

    private void OnPress(bool pressed)
    {
        if (m_dragScrollView != null)
        {
            m_dragScrollView.OnPress(pressed);
        }
    }
}
