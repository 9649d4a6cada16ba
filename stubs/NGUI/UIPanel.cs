// Stand-in for NGUI's UIPanel: keeps alpha, depth, render queue and the clip region with its offset; nothing is drawn.
using UnityEngine;

public class UIPanel : UIRect
{
    public enum RenderQueue
    {
        Automatic,
        StartAt,
        Explicit,
    }

    public delegate void OnClippingMoved(UIPanel panel);

    public OnClippingMoved onClipMove;

    public RenderQueue renderQueue = RenderQueue.Automatic;
    public int startingRenderQueue = 3000;

    [SerializeField] private float mAlpha = 1f;
    [SerializeField] private int mDepth = 0;
    [SerializeField] private Vector4 mClipRange = new Vector4(0f, 0f, 0f, 0f);
    [SerializeField] private Vector2 mClipOffset = new Vector2(0f, 0f);

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    // Centre (x, y) and size (z, w) of the clip area in the panel's space; a zero size means no clipping.
    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set
        {
            if (mClipOffset.x == value.x && mClipOffset.y == value.y)
            {
                return;
            }
            mClipOffset = value;
            if (onClipMove != null)
            {
                onClipMove(this);
            }
        }
    }

    public bool hasClipping
    {
        get { return mClipRange.z > 0f && mClipRange.w > 0f; }
    }

    // Centre and half size of the clip area as the draw calls get it.
    public Vector4 drawCallClipRange
    {
        get { return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z * 0.5f, mClipRange.w * 0.5f); }
    }

    // Nothing is drawn, so there are no draw calls to rebuild.
    public void SetDirty()
    {
    }

    public bool IsVisible(Vector3 worldPos)
    {
        if (mAlpha < 0.001f)
        {
            return false;
        }
        if (!hasClipping)
        {
            return true;
        }
        Vector3 local = transform.InverseTransformPoint(worldPos);
        Vector4 range = drawCallClipRange;
        return local.x >= range.x - range.z && local.x <= range.x + range.z && local.y >= range.y - range.w && local.y <= range.y + range.w;
    }
}
