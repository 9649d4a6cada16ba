// Stand-in for NGUI's UICamera: holds the event state (current touch, selected object, the event camera) and delivers NGUI's messages to GameObjects; there is no raycasting.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject current;
        public GameObject pressed;
    }

    private static List<UICamera> list = new List<UICamera>();
    private static GameObject mSelected;

    public static MouseOrTouch currentTouch = null;
    public static Camera currentCamera = null;

    public bool useTouch = true;

    public static UICamera eventHandler
    {
        get
        {
            for (int i = 0; i < list.Count; i++)
            {
                UICamera cam = list[i];
                if ((UnityEngine.Object)cam != (UnityEngine.Object)null && cam.enabled && cam.gameObject.activeInHierarchy)
                {
                    return cam;
                }
            }
            return null;
        }
    }

    public static Camera mainCamera
    {
        get
        {
            UICamera handler = eventHandler;
            return (UnityEngine.Object)handler != (UnityEngine.Object)null ? handler.GetComponent<Camera>() : null;
        }
    }

    // Changing the selection tells the old object OnSelect(false) and the new one OnSelect(true).
    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value)
            {
                return;
            }
            GameObject old = mSelected;
            mSelected = value;
            if ((UnityEngine.Object)old != (UnityEngine.Object)null)
            {
                Notify(old, "OnSelect", false);
            }
            if ((UnityEngine.Object)value != (UnityEngine.Object)null)
            {
                Notify(value, "OnSelect", true);
            }
        }
    }

    public static bool IsPressed(GameObject go)
    {
        return currentTouch != null && (UnityEngine.Object)go != (UnityEngine.Object)null && currentTouch.pressed == go;
    }

    public static void Notify(GameObject go, string funcName, object obj)
    {
        if ((UnityEngine.Object)go != (UnityEngine.Object)null && go.activeInHierarchy)
        {
            go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        }
    }

    // A person's tap on go, in the order NGUI delivers it: OnPress(true), selection, OnPress(false),
    // then OnClick. Ignored while the event camera has touch input switched off.
    public static bool Click(GameObject go)
    {
        UICamera handler = eventHandler;
        if ((UnityEngine.Object)handler != (UnityEngine.Object)null && !handler.useTouch)
        {
            return false;
        }
        MouseOrTouch touch = new MouseOrTouch();
        touch.current = go;
        touch.pressed = go;
        MouseOrTouch previousTouch = currentTouch;
        Camera previousCamera = currentCamera;
        currentTouch = touch;
        currentCamera = mainCamera;
        try
        {
            Notify(go, "OnPress", true);
            selectedObject = go;
            Notify(go, "OnPress", false);
            Notify(go, "OnClick", null);
        }
        finally
        {
            touch.pressed = null;
            currentTouch = previousTouch;
            currentCamera = previousCamera;
        }
        return true;
    }

    private void Awake()
    {
        list.Add(this);
    }

    private void OnDestroy()
    {
        list.Remove(this);
    }
}
