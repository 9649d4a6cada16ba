/*
 * Fades m_eventObject's alpha linearly from m_fromAlphaValue to m_toAlphaValue over m_timeInterval
 * seconds whenever tree data arrives, restarting any fade in progress.
 */
using UnityEngine;
using System.Collections;

public class NEventAlpha : NTreeLeaf
{
    public UIWidget m_eventObject;
    public float m_fromAlphaValue;
    public float m_toAlphaValue = 1f;
    public float m_timeInterval = 1f;

    protected override void TreeData(string eventKey, object data)
    {
        StopAllCoroutines();
        StartCoroutine(CrontabAlpha());
    }

    IEnumerator CrontabAlpha()
    {
        float timeValue = 0f;
        while(timeValue < m_timeInterval)
        {
            // For example, going from 0 to 1 over 2 s gives 0.25 at 0.5 s; the loop stops short of
            // the end, so the line after it sets the exact target.
            float value = m_fromAlphaValue + (m_toAlphaValue - m_fromAlphaValue) / m_timeInterval * timeValue;
            m_eventObject.alpha = value;
            timeValue += Time.deltaTime;
            yield return null;
        }

        m_eventObject.alpha = m_toAlphaValue;
    }

}
