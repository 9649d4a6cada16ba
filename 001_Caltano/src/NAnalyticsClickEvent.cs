/*
 * On click, reports the configured event id to analytics unless the id is empty.
 */
using UnityEngine;

public class NAnalyticsClickEvent : MonoBehaviour
{
    public string EventId = string.Empty;
    void OnClick()
    {
        if (!string.IsNullOrEmpty(EventId))
        {
            NManagerAnalytics.Instance.OpenEvent(EventId);
        }
    }
}
