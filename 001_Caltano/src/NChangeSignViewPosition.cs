/*
 * Moves the linked scroll view up or down by the given amount with a spring animation, keeping its
 * x and setting z to 0.
 */
using UnityEngine;

public class NChangeSignViewPosition : MonoBehaviour {
    public UIDragScrollView m_scrollView;
    public void MoveScrollView(float move)
    {
        float localX = m_scrollView.scrollView.transform.localPosition.x;
        float localY = m_scrollView.scrollView.transform.localPosition.y + move;
        Vector3 position = new Vector3(localX, localY, 0f);
        SpringPanel.Begin(m_scrollView.scrollView.gameObject, position, 100f);
    }
}
