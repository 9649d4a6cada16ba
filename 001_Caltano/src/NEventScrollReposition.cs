using UnityEngine;

/// <summary>
/// Logs the call and resets the linked scroll view's position when Repositon is invoked.
/// </summary>
public class NEventScrollReposition : MonoBehaviour
{
	public UIScrollView m_scrollView;
	public void Repositon()
	{
		NDebug.Log("reposition ...", new object[0]);
		this.m_scrollView.ResetPosition();
	}
}
