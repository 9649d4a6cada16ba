/*
 * Hides an object at start, and after ShowObj(true) shows it for m_time seconds.
 */
using UnityEngine;
using System.Collections;

public class NEventActivityTime : MonoBehaviour
{

    public GameObject m_obj;

    public float m_time;

    // Use this for initialization
    void Start()
    {
        if (m_obj != null)
        {
            m_obj.SetActive(false);
        }
    }
    public void ShowObj(bool _isClose)
    {
        // False does nothing, so a shown object is never hidden early; each true call starts
        // another timer.
        if(_isClose)
        {
            m_obj.SetActive(_isClose);
            StartCoroutine(WaitingTimeOver());
        }
    }

    IEnumerator WaitingTimeOver()
    {
        yield return new WaitForSeconds(m_time);
        m_obj.SetActive(false);
    }

}
