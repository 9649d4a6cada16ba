/*
 * A click, or a direct SendCache call, forwards to NGlobal.MNetCache.SendCache.
 */
using UnityEngine;
public class NEventClickSendCache : MonoBehaviour
{
    void OnClick()
    {
        SendCache();
    }

    public void SendCache()
    {
        NGlobal.MNetCache.SendCache();
    }
}
