/*
 * Stays active at start only if the channel supports a platform.
 */
using UnityEngine;

/// <summary>
/// 账户平台的按钮事件
/// </summary>
public class NEventAccountPlatform : MonoBehaviour {
    void Start()
    {
        gameObject.SetActive(NManagerChannel.Instance.SupportPlatform());
    }
}
