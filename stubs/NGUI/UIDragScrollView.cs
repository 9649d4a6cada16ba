// Stand-in for NGUI's UIDragScrollView: passes the press, drag and scroll of its object on to a scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    private void Start()
    {
        if ((UnityEngine.Object)scrollView == (UnityEngine.Object)null)
        {
            scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        }
    }

    public void OnPress(bool pressed)
    {
        if (enabled && (UnityEngine.Object)scrollView != (UnityEngine.Object)null)
        {
            scrollView.Press(pressed);
        }
    }

    public void OnDrag(Vector2 delta)
    {
        if (enabled && (UnityEngine.Object)scrollView != (UnityEngine.Object)null)
        {
            scrollView.Drag(delta);
        }
    }

    public void OnScroll(float delta)
    {
        if (enabled && (UnityEngine.Object)scrollView != (UnityEngine.Object)null)
        {
            scrollView.Scroll(delta);
        }
    }
}
