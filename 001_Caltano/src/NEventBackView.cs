/*
 * Goes back one view by playing m_animationName in reverse from its end and calling BackView once
 * it stops. It is triggered by tree data, by a click or by calling EventImpl, and touch is masked
 * off during playback and restored afterwards.
 */
using UnityEngine;
using System.Collections;

public class NEventBackView : NTreeLeaf
{
    public Animation m_animation;
    public string m_animationName = string.Empty;

    protected override void TreeData(string eventKey, object data)
    {
        EventImpl();
    }

    void OnClick()
    {
        EventImpl();
    }

    public void EventImpl()
    {
        // Does nothing while any clip on m_animation plays, so repeated clicks start only one back
        // transition.
        if (m_animation.isPlaying)
            return;

        m_animation[m_animationName].time = m_animation[m_animationName].length;
        m_animation[m_animationName].speed = -1;
        m_animation.Play();
        StartCoroutine(_WaitAnimationClose());
    }

    IEnumerator _WaitAnimationClose()
    {
        NGlobal.MGame.MaskTouchEvent(false);
        while (true)
        {
            if (!m_animation.isPlaying)
            {
                break;
            }
            yield return 0;
        }
        // Speed goes back to 1 so later forward plays of the clip run normally.
        m_animation[m_animationName].speed = 1;

        NViewContainerBase.Instance.BackView();
        NGlobal.MGame.MaskTouchEvent(true);
    }
}
