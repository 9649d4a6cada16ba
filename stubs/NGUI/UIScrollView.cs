// Stand-in for NGUI's UIScrollView: moves its panel's content by drags and moves, keeps it within the clip area with a spring, and reports each release.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
    }

    // Called when a drag is released: true when the content was already within the clip area.
    public delegate void OnDragStateChanged(bool isWithinBound);

    public Movement movement = Movement.Horizontal;
    public bool restrictWithinPanel = true;
    public float scrollWheelFactor = 0.25f;
    public OnDragStateChanged onDragStateChanged;

    private bool mPressed;

    private UIPanel panel
    {
        get { return GetComponent<UIPanel>(); }
    }

    private bool canMoveHorizontally
    {
        get { return movement != Movement.Vertical; }
    }

    private bool canMoveVertically
    {
        get { return movement != Movement.Horizontal; }
    }

    // Bounds of the content in the scroll view's own space.
    public Bounds bounds
    {
        get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); }
    }

    public void DisableSpring()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        if ((UnityEngine.Object)sp != (UnityEngine.Object)null)
        {
            sp.enabled = false;
        }
    }

    public void MoveRelative(Vector3 relative)
    {
        Transform t = transform;
        t.localPosition = t.localPosition + relative;
        UIPanel p = panel;
        if ((UnityEngine.Object)p != (UnityEngine.Object)null)
        {
            Vector2 co = p.clipOffset;
            co.x -= relative.x;
            co.y -= relative.y;
            p.clipOffset = co;
        }
    }

    public void MoveAbsolute(Vector3 absolute)
    {
        Transform t = transform;
        Vector3 a = t.InverseTransformPoint(absolute);
        Vector3 b = t.InverseTransformPoint(Vector3.zero);
        MoveRelative(a - b);
    }

    // Puts the top-left of the content at the top-left of the clip area.
    public void ResetPosition()
    {
        DisableSpring();
        UIPanel p = panel;
        if ((UnityEngine.Object)p == (UnityEngine.Object)null || !p.hasClipping)
        {
            return;
        }
        Bounds b = bounds;
        Vector4 clip = p.drawCallClipRange;
        Vector3 offset = Vector3.zero;
        if (canMoveHorizontally)
        {
            offset.x = (clip.x - clip.z) - b.min.x;
        }
        if (canMoveVertically)
        {
            offset.y = (clip.y + clip.w) - b.max.y;
        }
        MoveRelative(offset);
    }

    public void Press(bool pressed)
    {
        if (!enabled)
        {
            return;
        }
        if (pressed)
        {
            mPressed = true;
            DisableSpring();
            return;
        }
        if (!mPressed)
        {
            return;
        }
        mPressed = false;
        bool within = !RestrictWithinBounds();
        if (onDragStateChanged != null)
        {
            onDragStateChanged(within);
        }
    }

    public void Drag(Vector2 delta)
    {
        if (!enabled || !mPressed)
        {
            return;
        }
        MoveRelative(new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f));
    }

    public void Scroll(float delta)
    {
        if (!enabled || scrollWheelFactor == 0f)
        {
            return;
        }
        float amount = delta * scrollWheelFactor;
        MoveRelative(new Vector3(canMoveHorizontally && !canMoveVertically ? amount : 0f, canMoveVertically ? amount : 0f, 0f));
        RestrictWithinBounds();
    }

    // Springs the content back when the clip area shows past its edge; true when it had to move.
    public bool RestrictWithinBounds()
    {
        UIPanel p = panel;
        if (!restrictWithinPanel || (UnityEngine.Object)p == (UnityEngine.Object)null || !p.hasClipping)
        {
            return false;
        }
        Bounds b = bounds;
        Vector4 clip = p.drawCallClipRange;
        Vector3 offset = Vector3.zero;
        if (canMoveHorizontally)
        {
            offset.x = ConstrainAxis(b.min.x, b.max.x, clip.x - clip.z, clip.x + clip.z, true);
        }
        if (canMoveVertically)
        {
            offset.y = ConstrainAxis(b.min.y, b.max.y, clip.y - clip.w, clip.y + clip.w, false);
        }
        if (offset.sqrMagnitude < 0.01f)
        {
            return false;
        }
        SpringPanel.Begin(gameObject, transform.localPosition + offset, 13f);
        return true;
    }

    // Move that brings the clip range [clipMin, clipMax] inside the content range; content smaller
    // than the clip area sticks to the left (horizontal) or top (vertical) edge.
    private static float ConstrainAxis(float min, float max, float clipMin, float clipMax, bool horizontal)
    {
        if (max - min <= clipMax - clipMin)
        {
            return horizontal ? clipMin - min : clipMax - max;
        }
        if (clipMin < min)
        {
            return clipMin - min;
        }
        if (clipMax > max)
        {
            return clipMax - max;
        }
        return 0f;
    }
}
