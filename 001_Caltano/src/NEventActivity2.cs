/*
 * Picks between two objects by a boolean from tree data: the first shows when it is true, the
 * second when it is false, and any others stay hidden.
 */
using System;
using UnityEngine;

public class NEventActivity2 : NTreeLeaf
{
    public GameObject[] m_eventObject;
    private bool m_isActive = false;

    protected override void TreeData(string eventKey, object data)
    {
        for (int i = 0; i < m_eventObject.Length; i++)
        {
            m_eventObject[i].SetActive(false);
        }
        m_isActive = Convert.ToBoolean(data);
        m_eventObject[0].SetActive(m_isActive);
        m_eventObject[1].SetActive(!m_isActive);
    }
}
