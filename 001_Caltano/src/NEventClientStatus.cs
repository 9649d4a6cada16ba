/*
 * On Start, shows m_overseasObj only if m_isOverseasObj is set; the client type itself is never
 * read.
 */
using UnityEngine;

/// <summary>
/// 根据客户端状态改变按钮显示状态
/// </summary>
public class NEventClientStatus : MonoBehaviour {

    public GameObject m_overseasObj;

    public bool m_isOverseasObj = true;

    void Start()
    {
        m_overseasObj.SetActive(false);
        m_overseasObj.SetActive(m_isOverseasObj);
    }
}
