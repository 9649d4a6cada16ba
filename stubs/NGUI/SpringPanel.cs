// Stand-in for NGUI's SpringPanel: eases a panel's transform towards a target position, shifting its clip offset the other way, and says when it arrives.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    private void Update()
    {
        Transform t = transform;
        Vector3 before = t.localPosition;
        Vector3 after = before + (target - before) * NGUIMath.SpringLerp(strength, Time.deltaTime);
        bool arrived = false;
        if ((after - target).sqrMagnitude < 0.01f)
        {
            after = target;
            enabled = false;
            arrived = true;
        }
        t.localPosition = after;
        UIPanel panel = GetComponent<UIPanel>();
        if ((UnityEngine.Object)panel != (UnityEngine.Object)null)
        {
            Vector2 co = panel.clipOffset;
            co.x -= after.x - before.x;
            co.y -= after.y - before.y;
            panel.clipOffset = co;
        }
        if (arrived && onFinished != null)
        {
            onFinished();
        }
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if ((UnityEngine.Object)sp == (UnityEngine.Object)null)
        {
            sp = go.AddComponent<SpringPanel>();
        }
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
