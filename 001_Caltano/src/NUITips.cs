/*
 * Shows a short text tip. Each set of Text stops any pending hide, replays the animation and hides
 * the object again after m_timeShow seconds, so a new tip restarts the timer.
 */
using UnityEngine;
using System.Collections;

public class NUITips : NViewBase 
{
    /// <summary>
    /// 文字显示.
    /// </summary>
    public NEventSpriteTextAdaptive m_adaptive;

    /// <summary>
    /// 动画.
    /// </summary>
    public Animation m_animation;

    /// <summary>
    /// 显示1.5s
    /// </summary>
    public float m_timeShow = 1.5f;

    public string Text
    {
        set
        {
            this.StopAllCoroutines();
            gameObject.SetActive(true);
            
            m_adaptive.Text(value);

            m_animation.Stop();
            m_animation.Play();
            StartCoroutine(CrontabTimer());
        }
    }

    IEnumerator CrontabTimer()
    {
        yield return new WaitForSeconds(m_timeShow);
        gameObject.SetActive(false);
    }
}
