/*
 * A reusable gold popup. Show fills the gold and combo digit labels, plays the animation and a
 * sound, and starts a two-second timer that calls Close. Close, which also runs when the object is
 * disabled, invokes the stored callback, clears it, hides everything and stops coroutines, so the
 * owner gets the popup back when it finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NEventGoldAnimation : MonoBehaviour
{
    public NPictureNumberNoTree m_goldNumLabel;
    public NPictureNumberNoTree m_knockNumLabel;
    public Animation m_animation;
    public GameObject m_animPanel;

    private bool m_showing = false;
    public bool Showing
    {
        get
        {
            return m_showing;
        }
    }

    private Callback<NEventGoldAnimation> m_overCallback = null;

    public void Show(int goldNum,int knockNum,Callback<NEventGoldAnimation> callback)
    {
        // Cancels the timer of an earlier Show, so that timer cannot close this new display early.
        StopAllCoroutines();
        m_overCallback = callback;
        m_showing = true;
        m_animPanel.SetActive(m_showing);
        m_goldNumLabel.gameObject.SetActive(m_showing);
        m_goldNumLabel.SetPictureNum(goldNum, "c2dj0");
        m_knockNumLabel.gameObject.SetActive(m_showing);
        m_knockNumLabel.SetPictureNum(knockNum, "c2djb0");
        m_animation.Play();
        NManagerSoundEffect.Instance.PlaySound("getitem");
        StartCoroutine(ShowThisFinish());
    }

    void OnDisable()
    {
        Close();
    }

    public void Close()
    {
        if (m_overCallback != null)
        {
            m_overCallback(this);
        }
        // Because the callback is cleared after its call, a second Close, for example from
        // OnDisable, does not invoke it again.
        m_overCallback = null;
        m_showing = false;
        if (m_animPanel != null)
        {
            m_animPanel.SetActive(m_showing);
        }
        
        if (m_animation != null)
        {
            m_animation.Stop();
        }

        if (m_goldNumLabel != null)
        {
            m_goldNumLabel.gameObject.SetActive(m_showing);
        }

        if (m_knockNumLabel != null)
        {
            m_knockNumLabel.gameObject.SetActive(m_showing);
        }
        StopAllCoroutines();
    }

    IEnumerator ShowThisFinish()
    {
        yield return new WaitForSeconds(2f);
        Close();
    }
}
