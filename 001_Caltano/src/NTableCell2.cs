/*
 * Forwards drag, scroll and press events to an optional UIDragScrollView, so the enclosing scroll
 * view still scrolls when a touch lands on this cell.
 */
using UnityEngine;

public class NTableCell2 : NTableCell 
{
	public UIDragScrollView m_dragScrollView;
	protected virtual void  OnClick()
	{
	}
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
