/*
 * Shows objects one by one like its base, but also fades each one's UIWidget alpha in from 0 to 1
 * over m_timeInterval.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NEventContainerActivityAndAlpha : NEventContainerActivity
{
    public override IEnumerator Event()
    {
        for (int i = 0; i < m_eventObjects.Length; i++)
        {
            m_eventObjects[i].SetActive(true);

            // The fade runs as its own coroutine, so it overlaps the interval wait.
            StartCoroutine(CrontabAlpha(m_eventObjects[i].GetComponent<UIWidget>()));

            yield return new WaitForSeconds(m_timeInterval);
        }
    }
    
    protected IEnumerator CrontabAlpha(UIWidget widget)
    {
        // An object without a UIWidget is shown at once with no fade.
        if (widget == null) yield break;

        float time = 0;
        while (time < m_timeInterval)
        {
            // With interval 1 and 0.5 s elapsed, alpha is 0.5; the loop exits before reaching 1,
            // hence the final assignment.
            widget.alpha = time / m_timeInterval;

            time += Time.deltaTime;

            yield return null;
        }

        widget.alpha = 1;
    }
}
