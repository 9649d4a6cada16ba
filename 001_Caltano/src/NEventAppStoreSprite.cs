/*
 * Ignores m_reviewType and only disables the assigned m_sprite when IsReview is true.
 */
using UnityEngine;

public class NEventAppStoreSprite : NEventAppStore
{
    public UISprite m_sprite;

    protected override void Start()
    {
        if (IsReview())
        {
            m_sprite.enabled = false;
        }
    }
}
