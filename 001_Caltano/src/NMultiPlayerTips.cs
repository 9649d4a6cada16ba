/*
 * Drives the multiplayer tip widgets: SetState toggles the waiting and countdown objects, Show
 * toggles the player-index marker, and UpdateCountdown writes the remaining seconds. At
 * m_iDeadTime seconds or fewer each update replays the countdown animation and starts a red
 * fade-in; a negative time blanks the text and stops every fade started so far.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NMultiPlayerTips : MonoBehaviour
{
    public GameObject m_pPlayerIndex;
    public GameObject m_pWaiting;
    public GameObject m_pCountdown;

    private TextMesh m_pCountdownNum;
    private Animation m_pCountdownAnim;

    private int m_iDeadTime = 5;
    
    private List<Coroutine> m_pTweenColorList = new List<Coroutine>();
    
    public void SetState(EMulitiPlayerState eState)
    {
        switch (eState)
        {
            case EMulitiPlayerState.E_Waiting:
                {
                    m_pWaiting.SetActive(true);
                    m_pCountdown.SetActive(false);
                }
                break;

            // E_Idle and E_Null have the same effect.
            case EMulitiPlayerState.E_Idle:
                {
                    m_pWaiting.SetActive(false);
                    m_pCountdown.SetActive(false);
                }
                break;

            case EMulitiPlayerState.E_Countdown:
                {
                    m_pWaiting.SetActive(false);
                    m_pCountdown.SetActive(true);
                }
                break;

            case EMulitiPlayerState.E_Null:
                {
                    m_pWaiting.SetActive(false);
                    m_pCountdown.SetActive(false);
                }
                break;
        }
    }

    public void Show(bool bShow)
    {
        if (m_pPlayerIndex != null)
        {
            m_pPlayerIndex.SetActive(bShow);
        }
    }

    public void UpdateCountdown(int iTime)
    {
        if (iTime >= 0)
        {
            // Fetched here too when Start has not yet filled them.
            if (m_pCountdownNum == null)
            {
                m_pCountdownNum = m_pCountdown.GetComponent<TextMesh>();
            }

            if (m_pCountdownAnim == null)
            {
                m_pCountdownAnim = m_pCountdown.GetComponent<Animation>();
            }

            m_pCountdownNum.text = string.Format("{0} s", iTime);
            // Each update resets colour and scale before any new fade starts.
            m_pCountdownNum.color = Color.white;
            m_pCountdownNum.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);

            // With m_iDeadTime at 5, e.g. 6 shows plain white text, while 5 down to 0 also
            // animates and fades.
            if (iTime <= m_iDeadTime)
            {
                m_pCountdownAnim.Stop();
                m_pCountdownAnim.Play();

                var m_c = StartCoroutine(TweenColor());
                m_pTweenColorList.Add(m_c);
            }
        }
        else
        {
            m_pCountdownNum.text = string.Empty;
            m_pCountdownNum.color = Color.white;
            m_pCountdownNum.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);

            m_pCountdownAnim.Stop();
            
            // Coroutines pile up in the list until this branch; walking backwards lets RemoveAt
            // run without skipping entries.
            for (int m_i = m_pTweenColorList.Count - 1; m_i >= 0; m_i--)
            {
                StopCoroutine(m_pTweenColorList[m_i]);
                m_pTweenColorList.RemoveAt(m_i);
            }
        }
    }

    IEnumerator TweenColor()
    {
        float fTime = 0f;
        // Alpha rises from 0 to 1 as fTime goes from 0 to 0.5, stepping by Time.fixedDeltaTime
        // once per frame; at a 0.02 step that is about 25 frames.
        while (fTime <= 0.5f)
        {
            Color m_c = Color.red;
            m_c.a = fTime * 2f;
            m_pCountdownNum.color = m_c;
            yield return null;

            fTime += Time.fixedDeltaTime;
        }
    }

    void Start()
    {
        m_pCountdownNum = m_pCountdown.GetComponent<TextMesh>();
        m_pCountdownAnim = m_pCountdown.GetComponent<Animation>();
    }
}
