// Stand-in for NGUI's TweenAlpha: tweens the alpha of the widget or panel on its object.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    private UIRect mRect;

    private UIRect cachedRect
    {
        get
        {
            if ((UnityEngine.Object)mRect == (UnityEngine.Object)null)
            {
                mRect = GetComponent<UIRect>();
                if ((UnityEngine.Object)mRect == (UnityEngine.Object)null)
                {
                    mRect = GetComponentInChildren<UIRect>();
                }
            }
            return mRect;
        }
    }

    public float value
    {
        get { return (UnityEngine.Object)cachedRect != (UnityEngine.Object)null ? cachedRect.alpha : 1f; }
        set
        {
            if ((UnityEngine.Object)cachedRect != (UnityEngine.Object)null)
            {
                cachedRect.alpha = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }
}
