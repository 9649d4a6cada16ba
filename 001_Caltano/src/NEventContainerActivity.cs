/*
 * Hides a set of objects on Init and, when Event is run as a coroutine, switches them on one at a
 * time, m_timeInterval seconds apart.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// run  m_eventObjects 对象
/// </summary>
public class NEventContainerActivity : MonoBehaviour 
{
    public GameObject[] m_eventObjects;
    public float m_timeInterval = 1;

    /// <summary>
    /// 初始化
    /// </summary>
    public virtual void Init()
    {
        for (int i = 0; i < m_eventObjects.Length; i++)
        {
            m_eventObjects[i].SetActive(false);
        }
    }

    /// <summary>
    /// 根据间隔时间 同pos动画
    /// </summary>
    /// <returns></returns>
    public virtual IEnumerator Event()
    {
        for (int i = 0; i < m_eventObjects.Length; i++)
        {
            m_eventObjects[i].SetActive(true);

            // The wait follows every activation, including the last, so three objects at 1 s take
            // about 3 s in all.
            yield return new WaitForSeconds(m_timeInterval);
        }
    }

}
