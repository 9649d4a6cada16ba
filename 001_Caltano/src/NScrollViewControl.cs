/*
 * Forwards drag, scroll and press events received by this object to an assigned UIDragScrollView,
 * and ignores them while none is set.
 */
using UnityEngine;

public class NScrollViewControl : MonoBehaviour
{
	public UIDragScrollView m_dragScrollView;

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
