// Stand-in for NGUI's UIEventListener: turns the NGUI messages a GameObject receives into calls of its delegates.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VoidDelegate onDragStart;
    public VoidDelegate onDragEnd;
    public VoidDelegate onDragOver;
    public VoidDelegate onDragOut;

    private void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    private void OnPress(bool isPressed)
    {
        if (onPress != null)
        {
            onPress(gameObject, isPressed);
        }
    }

    private void OnDragStart()
    {
        if (onDragStart != null)
        {
            onDragStart(gameObject);
        }
    }

    private void OnDragEnd()
    {
        if (onDragEnd != null)
        {
            onDragEnd(gameObject);
        }
    }

    private void OnDragOver(GameObject draggedObject)
    {
        if (onDragOver != null)
        {
            onDragOver(gameObject);
        }
    }

    private void OnDragOut(GameObject draggedObject)
    {
        if (onDragOut != null)
        {
            onDragOut(gameObject);
        }
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if ((UnityEngine.Object)listener == (UnityEngine.Object)null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }
}
