using UnityEngine;

public class NEventBroadcast : MonoBehaviour
{
    /// <summary>
    /// 主界面按钮!
    /// </summary>
    public GameObject m_BroadcastBotton;
    /// <summary>
    /// 大喇叭Icon 背景!
    /// </summary>
    public GameObject m_BroadcastIconno;
    /// <summary>
    /// 直播Icon 背景!
    /// </summary>
    public GameObject m_live;
    /// <summary>
    /// 玩法Icon 背景!
    /// </summary>
    public GameObject m_gameplay;

    /// <summary>
    /// Start!
    /// </summary>
    void Start()
    {
        // The live icon always starts hidden.
        m_live.SetActive(false);
    }

    /// <summary>
    /// Update!
    /// </summary>
    void Update()
    {
    }
}
