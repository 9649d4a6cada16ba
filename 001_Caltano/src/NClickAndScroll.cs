/*
 * Forwards drag, scroll and press events that reach this object to an assigned drag-scroll view,
 * so touches here also move that scroll view.
 */
using UnityEngine;

public class NClickAndScroll : MonoBehaviour 
{
    public UIDragScrollView m_dragScrollView;
    
    public UIDragScrollView DragScrollView
    {
        get { return m_dragScrollView; }
        set { m_dragScrollView = value; }
    }

    /// <summary>
    /// Each handler does nothing while no view is assigned.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (m_dragScrollView != null)
        {
            m_dragScrollView.OnDrag(delta);
        }
    }

    void OnScroll(float delta)
    {
        if (m_dragScrollView != null)
        {
            m_dragScrollView.OnScroll(delta);
        }
    }

    void OnPress(bool pressed)
    {
        if (m_dragScrollView != null)
        {
            m_dragScrollView.OnPress(pressed);
        }
    }
}
