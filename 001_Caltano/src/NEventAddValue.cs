/*
 * Plays text lines through a pool of child NEventProperty widgets, one line every 0.3 seconds.
 * Lines arrive through OpenEventData, from the m_openEventKey event or from subclasses, into
 * m_propertyUpList. PlayEventValue hands each line to a pooled widget, whose Show callback returns
 * it to the pool. An m_closeEventKey event or disabling stops the coroutine, closes every widget
 * and drops pending lines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NEventAddValue : NTreeLeaf
{
    protected List<string> m_propertyUpList;
    /// <summary>
    /// The pool of widgets; OnStart fills it with every child, inactive ones included, and Clear
    /// refills it.
    /// </summary>
    protected Queue<NEventProperty> queue;
    protected NEventProperty[] m_propertys;
    public string m_closeEventKey;
    public string m_openEventKey;
    protected bool m_showing;

    void Awake()
    {
        m_propertyUpList = new List<string>();
        queue = new Queue<NEventProperty>();
    }

    protected override void OnStart()
    {
        queue.Clear();
        m_propertys = GetComponentsInChildren<NEventProperty>(true);
        for (int i = 0; i < m_propertys.Length; i++)
        {
            queue.Enqueue(m_propertys[i]);
        }

        TreeRoot.AddListener(m_closeEventKey, CloseEventData);
        TreeRoot.AddListener(m_openEventKey, OpenEventData);
    }

    protected void OpenEventData(string eventKey, object data)
    {
        // The data must be a List<string>; its lines are appended at the tail in order.
        List<string> tempDate = data as List<string>;
        for (int i = 0; i < tempDate.Count; i++)
        {
            m_propertyUpList.Add(tempDate[i]);
        }

        // m_showing keeps a second coroutine from starting; a running one drains newly added
        // lines.
        if (!m_showing)
        {
            StartCoroutine(PlayEventValue());
        }
    }

    protected void CloseEventData(string eventKey, object data)
    {
        StopAllCoroutines();
        m_showing = false;
        Clear();
    }

    void OnDisable()
    {
        StopAllCoroutines();
        Clear();
        m_showing = false;
    }

    void Clear()
    {
        queue.Clear();
        // m_propertys stays null until OnStart has run.
        if (m_propertys != null)
        {
            for (int i = 0; i < m_propertys.Length; i++)
            {
                if (m_propertys[i] != null)
                {
                    queue.Enqueue(m_propertys[i]);
                    m_propertys[i].Close();
                }
            }
        }

        m_propertyUpList.Clear();
    }

    protected override void TreeData(string eventKey, object data) { }

    /// <summary>
    /// If the pool runs dry, an error is logged and the loop ends, leaving the remaining lines in
    /// the list for the next open.
    /// </summary>
    protected virtual IEnumerator PlayEventValue()
    {
        m_showing = true;
        while (m_propertyUpList.Count > 0)
        {
            if (queue.Count == 0)
            {
                NDebug.LogError("PlayEventValue ?? quene == 0!!!");
                break;
            }

            NEventProperty property = queue.Dequeue();
            
            if (!property.Showing)
            {
                property.gameObject.SetActive(true);

                List<string> temp = new List<string>();

                temp.Add(m_propertyUpList[0]);

                property.Show(temp, (NEventProperty old)=> 
                {
                    queue.Enqueue(old);
                });
            }

            // One line is removed per pass, so the 0.3 s wait spaces them: five lines take about
            // 1.5 s.
            m_propertyUpList.RemoveAt(0);

            yield return new WaitForSeconds(0.3f);
        }
        m_showing = false;

    }

   
}
