/*
 * Turns a held press into repeated callbacks and a final off callback. Press, drag and scroll are
 * passed on to an optional drag scroll view so lists still scroll. Pressing starts a per-frame
 * coroutine that releasing stops, and m_onCallCount tracks whether the repeat has begun.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// NEventLongPress.
/// </summary>
public class NEventLongPress : MonoBehaviour
{
    public UIDragScrollView m_dragScrollView;
    public List<EventDelegate> m_onCallback;
    public List<EventDelegate> m_offCallback;
    private bool m_isPress;
    private float m_lastPressTime;
    private float m_firstPressTime;
    private int m_onCallCount;

    public float m_triggerTimeDely = 0.2f;

    private void OnPress(bool pressed)
    {
        if (pressed)
        {
            m_onCallCount = 0;
            m_isPress = true;
            // Starting 0.1 seconds back means that, with the default 0.2 delay, the first callback
            // fires after about 0.1 seconds of holding.
            m_lastPressTime = Time.realtimeSinceStartup - 0.1f;
            m_firstPressTime = Time.realtimeSinceStartup;
            StartCoroutine(CrontabUpdate());
        }
        else
        {
            m_isPress = false;
            m_lastPressTime = 0;
            m_firstPressTime = 0;
            StopAllCoroutines();
        }

        if (m_dragScrollView)
        {
            m_dragScrollView.OnPress(pressed);
        }
    }

    private void OnClick()
    {
        NDebug.Log("onClick ");
        // A tap released before any repeat fires the on callback once, then the off callback.
        if (m_onCallCount == 0)
        {
            OnCallback();
            OffCallback();
        }
        else
        {
            OffCallback();
        }
    }

    private IEnumerator CrontabUpdate()
    {
        while (true)
        {
            yield return null;
            // Once the first callback has run the count is positive, so the callback then runs
            // every frame.
            if (m_onCallCount > 0)
            {
                OnCallback();
            }
            else if (m_isPress && Time.realtimeSinceStartup - m_lastPressTime > m_triggerTimeDely)
            {
                OnCallback();
            }
        }
    }

    private void OnDrag(Vector2 delta)
    {
        if (m_dragScrollView)
        {
            m_dragScrollView.OnDrag(delta);
        }

        // A drag within the first second cancels the pending first callback; repeats already
        // running continue.
        if (Time.realtimeSinceStartup - m_firstPressTime < 1f)
        {
            m_isPress = false;
        }
    }

    private void OnScroll(float delta)
    {
        if (m_dragScrollView)
        {
            m_dragScrollView.OnScroll(delta);
        }
    }

    private void OnCallback()
    {
        NDebug.Log("LongPress callback ...");
        m_onCallCount++;
        m_lastPressTime = Time.realtimeSinceStartup;
        EventDelegate.Execute(m_onCallback);
    }

    private void OffCallback()
    {
        NDebug.Log("LongPress off callback");
        m_onCallCount = -1;
        EventDelegate.Execute(m_offCallback);
    }
}
