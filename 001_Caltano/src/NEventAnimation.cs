/*
 * Plays m_animation on tree data, the default clip when data is null or empty and otherwise the
 * clip named by data, then calls MaskTouchEvent(false).
 */
using UnityEngine;
using System;

public class NEventAnimation : NTreeLeaf
{
    public Animation m_animation;

    protected override void TreeData(string eventKey, object data)
    {
        if (data == null || data.Equals(string.Empty))
        {
            m_animation.Play();
        }
        else
        {
            m_animation.Play(data as string);
        }
        
        // NEventAnimation2 passes true after the animation ends when it has no next event.
        NGlobal.MGame.MaskTouchEvent(false);
    }
}
