/*
 * Shows only the object at the index given by tree data and hides the rest; the index must fall
 * within the array.
 */
using System;
using UnityEngine;

public class NEventActivity4 : NTreeLeaf
{
    public GameObject[] m_eventObject;

    protected override void TreeData(string eventKey, object data)
    {
        for (int i = 0; i < m_eventObject.Length; i++)
        {
            m_eventObject[i].SetActive(false);
        }

        int id = Convert.ToInt32(data);

        m_eventObject[id].SetActive(true);
    }
}
