/*
 * Shows or hides two groups of objects from a switch string. "_switchOn" activates the on group
 * and deactivates the off group, "_switchOff" does the reverse, and any other string deactivates
 * both. Event lets a UI callback pass the string directly.
 */
using UnityEngine;

public class NEventSwitchActivity : NTreeLeaf
{
    public GameObject[] m_onObjects;
    public GameObject[] m_offObjects;

    protected override void TreeData(string eventKey, object data)
    {
        string eventStr = System.Convert.ToString(data);

        bool tempBoolean;
        tempBoolean = eventStr.Equals("_switchOn");
        for (int i = 0; i < m_onObjects.Length; i++)
        {
            // Calls SetActive only on an actual change, skipping redundant activation toggles.
            if (m_onObjects[i].activeSelf != tempBoolean)
            {
                m_onObjects[i].SetActive(tempBoolean);
            }
        }

        tempBoolean = eventStr.Equals("_switchOff");
        for (int i = 0; i < m_offObjects.Length; i++)
        {
            if (m_offObjects[i].activeSelf != tempBoolean)
            {
                m_offObjects[i].SetActive(tempBoolean);
            }
        }
    }

    public void Event(string data)
    {
        // No event key is passed because TreeData ignores it.
        TreeData(null, data);
    }
}
