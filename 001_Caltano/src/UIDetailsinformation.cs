/*
 * Opens a details view for one data id and resets its scroll view to the start one frame later.
 */
using System.Collections;
using UnityEngine;
using com.norbelio.common.proto.client;

public class UIDetailsinformation : NViewBase
{
    public UIScrollView m_scrollView;
    public override void OpenPanel(NIntent panelData)
    {
        base.OpenPanel(panelData);

        Push("_dataId", panelData.Value<int>("_dataId"));

        StartCoroutine(Crontab());
    }

    private IEnumerator Crontab()
    {
        // The reset waits one frame, so it runs after this frame's updates from the _dataId push.
        yield return null;
        m_scrollView.ResetPosition();
    }
}
