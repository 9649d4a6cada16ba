/*
 * Blinks m_eventObject as many times as Play requests, then either keeps it shown or hides it.
 */
using UnityEngine;
using System;
using System.Collections;

public class NEventCardLevelUp : MonoBehaviour {
    public GameObject m_eventObject;
    public Animation m_animation;

    private int _count = 0;

    public void Play(int count, bool isShow = false)
    {
        // The sign is dropped, so -3 and 3 both blink three times; zero starts nothing.
        _count = Math.Abs(count);
        if (_count > 0)
        {
            StartCoroutine(Stop(isShow));
        }
    }

    IEnumerator Stop(bool _isShow)
    {
        int i = 0;
        while (i < _count)
        {
            m_eventObject.SetActive(true);
			yield return new WaitForSeconds(0.3f);
            // The last blink stays on. With 3 blinks, the object shows, hides, shows, hides and
            // shows, each on-state lasting 0.3 s, then after 0.5 s more it is kept or hidden.
            if (i != _count - 1)
            {
                m_eventObject.SetActive(false);
            }
            ++i;
        }
        yield return new WaitForSeconds(0.5f);
        if (_isShow == true)
        {
            // Stops the Animation on m_eventObject and leaves the object visible.
            m_eventObject.GetComponent<Animation>().Stop();
            m_eventObject.SetActive(true);
        }
        else
        {
            m_eventObject.SetActive(false);
        }
    }


    /// <summary>
    /// OnDisable
    /// </summary>
    public void OnDisable()
    {
        // Disabling always hides the object.
        if (m_eventObject != null)
        {
            m_eventObject.SetActive(false);
        }
    }
}
