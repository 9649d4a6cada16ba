/*
 * Shows queued damage numbers one at a time through a pool of child property widgets. TreeData
 * appends name and damage pairs to two parallel lists and starts the coroutine if it is not
 * running. Every 0.8 seconds the coroutine takes a widget and shows the oldest pair, and the
 * widget's callback returns it to the pool. Disabling stops the coroutine, closes every widget,
 * refills the pool and drops pending pairs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NEventAddDamageValue : NTreeLeaf
{
    protected List<string> m_damageParentNameList;
    protected List<int> m_damageList;
    protected Queue<NEventProperty> queue;
    protected NEventProperty[] m_propertys;
    protected bool m_showing;

    void Awake()
    {
        m_damageParentNameList = new List<string>();
        m_damageList = new List<int>();
        queue = new Queue<NEventProperty>();
    }
    
    protected override void OnStart()
    {
        queue.Clear();
        // The true argument includes inactive children, so hidden widgets join the pool.
        m_propertys = GetComponentsInChildren<NEventProperty>(true);
        for (int i = 0; i < m_propertys.Length; i++)
        {
            queue.Enqueue(m_propertys[i]);
        }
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
        m_damageParentNameList.Clear();
        m_damageList.Clear();
    }

    protected override void TreeData(string eventKey, object data)
    {
        NIntent intent = data as NIntent;
        List<string> names = intent.Value<List<string>>("names");
        List<int> damages = intent.Value<List<int>>("damages");
        // damages is indexed by the count of names, so it needs at least as many entries.
        for (int i = 0; i < names.Count; i++)
        {
            m_damageParentNameList.Add(names[i]);
            m_damageList.Add(damages[i]);
        }
        // m_showing stops a second coroutine from starting; new pairs join the one already
        // running.
        if (!m_showing)
        {
            StartCoroutine(PlayEventValue());
        }
    }



    /// <summary>
    /// 播放数字伤害动画
    /// </summary>
    protected IEnumerator PlayEventValue()
    {
        m_showing = true;
        while (m_damageParentNameList.Count > 0)
        {
            // An empty pool ends the run with pairs still pending; they wait for the next TreeData
            // to start a new run.
            if (queue.Count == 0)
            {
                #region 错误日志
                NDebug.LogError("PlayEventValue ?? quene == 0!!!");
                #endregion
                break;
            }
            NEventProperty property = queue.Dequeue();
            if (!property.Showing)
            {
                // 打开控件
                property.gameObject.SetActive(true);
                // 刷新数据
                List<string> temp = new List<string>();
                temp.Add(m_damageParentNameList[0]);
                temp.Add(string.Format("{0}", m_damageList[0]));
                property.Show(temp, delegate(NEventProperty old)
                {
                    queue.Enqueue(old);
                });
            }

            m_damageParentNameList.RemoveAt(0);
            m_damageList.RemoveAt(0);
            // With this spacing, the fifth of five pending hits appears 3.2 seconds after the
            // first.
            yield return new WaitForSeconds(0.8f);
        }
        m_showing = false;
    }
}
