/*
 * Passes press, drag and scroll events on to m_pUIDragScrollView when one is assigned; the
 * handlers are protected, so subclasses can call them.
 */
using UnityEngine;

public class NScrollViewEvent : MonoBehaviour
{
	public UIDragScrollView m_pUIDragScrollView;

	protected void OnPress(bool pressed)
	{
		if (m_pUIDragScrollView != null)
		{
			m_pUIDragScrollView.OnPress(pressed);
		}
	}

	protected void OnDrag(Vector2 delta)
	{
		if (m_pUIDragScrollView != null)
		{
			m_pUIDragScrollView.OnDrag(delta);
		}
	}

	protected void OnScroll(float delta)
	{
		if (m_pUIDragScrollView != null)
		{
			m_pUIDragScrollView.OnScroll(delta);
		}
	}
}
