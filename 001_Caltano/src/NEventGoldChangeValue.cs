/*
 * Plays queued buy-gold entries through a small pool of NEventGoldAnimation popups. A tree event
 * puts idle popups back in the pool, takes the entry list from the package and starts CronPlayProp
 * unless it is already running. The coroutine shows the first entry on the next pooled popup every
 * 0.3 seconds and removes that entry, and each popup's close callback returns the popup to the
 * pool. A close event or disabling stops playback, returns every popup and empties the list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using com.norbelio.common.proto;

public class NEventGoldChangeValue : NTreeLeaf
{
    public NEventGoldAnimation[] m_goldAnim;//大于2
    public string m_closeEventKey;
    public string m_skillTextKey;
    private bool m_showing = false;
    private bool m_listenerAdded = false;

    private List<NBuyGoldData> m_buyGoldDataList = new List<NBuyGoldData>();

    Queue<NEventGoldAnimation> queue = new Queue<NEventGoldAnimation>();

    protected override void OnStart()
    {
        for (int i = 0; i < m_goldAnim.Length; i++)
        {
            queue.Enqueue(m_goldAnim[i]);
        }
        // Marked so that TreeData does not add the close listener a second time.
        TreeRoot.AddListener(m_closeEventKey, CloseTreeData);
        m_listenerAdded = true;
    }

    void SkillTreeData(string eventKey,object data)
    {
        List<string> skillTextKey = data as List<string>;

        for (int i = 0; i< skillTextKey.Count;i++)
        {
        }
        if (!m_showing)
        {
            StartCoroutine(CronPlayProp());
        }
    }

    void CloseTreeData(string eventKey, object data)
    {
        StopAllCoroutines();
        m_showing = false;
        Clear();
    }
    
    protected override void TreeData(string eventKey, object data)
    {
        for (int i = 0; i < m_goldAnim.Length; i++)
        {
            // Idle popups missing from the pool are put back; the Contains check keeps any popup
            // from being queued twice.
            if (!m_goldAnim[i].Showing && !queue.Contains(m_goldAnim[i]))
                queue.Enqueue(m_goldAnim[i]);
        }
        if (!m_listenerAdded)
        {
            TreeRoot.AddListener(m_closeEventKey, CloseTreeData);
            m_listenerAdded = true;
        }
        m_buyGoldDataList = NGlobal.MGame.rmbChangeGoldPackage.Add_buyGoldData;
        if (!m_showing)
        {
            StartCoroutine(CronPlayProp());
        }
    }
    

    /// <summary>
    /// Refills the pool with every popup and closes each one. Close calls the return callback,
    /// which leaves a popup already in the pool alone.
    /// </summary>
    void Clear()
    {
        queue.Clear();
        if (m_goldAnim != null)
        {
            for (int i = 0; i < m_goldAnim.Length; i++)
            {
                queue.Enqueue(m_goldAnim[i]);
                m_goldAnim[i].Close();
            }
        }
        m_buyGoldDataList.Clear();
    }


    void OnDisable()
    {
        Clear();
        m_showing = false;
    }

    IEnumerator CronPlayProp()
    {
        m_showing = true;
        while (m_buyGoldDataList.Count > 0)
        {
            // When every popup is busy, the loop stops and leaves the remaining entries for the
            // next TreeData.
            if (queue.Count == 0)
            {
                NDebug.LogError("quene == 0!!!");
                break;
            }

            NEventGoldAnimation property = queue.Dequeue();

            // A dequeued popup that is still showing is not used, and the entry at the front is
            // removed all the same.
            if (!property.Showing)
            {
                property.Show(m_buyGoldDataList[0].getGold, m_buyGoldDataList[0].comboNum, delegate(NEventGoldAnimation old)
                {
                    if (!queue.Contains(old))
                        queue.Enqueue(old);
                });
            }

            m_buyGoldDataList.RemoveAt(0);
            yield return new WaitForSeconds(0.3f);
        }
        m_showing = false;
    }
}
