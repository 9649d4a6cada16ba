// Stand-in for NGUI's UIRect: the common base of widgets and panels (alpha, parent rectangle, anchors).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }

    public UIRect parent
    {
        get
        {
            Transform p = transform.parent;
            return p == null ? null : NGUITools.FindInParents<UIRect>(p.gameObject);
        }
    }

    // Anchors are not modelled (no rectangle here is anchored), so there is nothing to move.
    public virtual void UpdateAnchors()
    {
    }
}
