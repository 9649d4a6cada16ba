/*
 * Gives methods that turn a target object on or off.
 */
using UnityEngine;

public class NEventActivity3 : MonoBehaviour
{
    public GameObject m_eventObject;

    public void OnActivity()
    {
        m_eventObject.SetActive(true);
    }
    public void OffActivity()
    {
        m_eventObject.SetActive(false);
    }
}
