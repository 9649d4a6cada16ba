/*
 * Shows a waiting indicator whose visible part appears only after 0.8 seconds, unless AllShow is
 * set or the indicator was still showing in the current frame. Update records each frame in which
 * uiObject is active, and ClosePanel hides uiObject and the panel.
 */
using UnityEngine;
using System.Collections;

public class NUIWaiting : NViewBase 
{
    public GameObject uiObject;

    /// <summary>
    /// 旋转动画.
    /// </summary>
    public NEventAnimation1 m_animation;

    /// <summary>
    /// 是否全显示.
    /// </summary>
    public bool AllShow = false;

    //上次打开的帧
    int m_lastOpenFrame = 0;

    public override void OpenPanel(NIntent data)
    {
        if (treeRoot != null)
        {
            treeRoot.Push("_intentData", data);
            treeRoot.Push("_openPanelAnimation", null);
        }
        if (forestTree != null)
        {
            forestTree.Open();
        }
        gameObject.SetActive(true);
        StopAllCoroutines();
        StartCoroutine(CrontabEnable());
    }

    /// <summary>
    /// StartCoroutine runs the frame check at once inside OpenPanel. A reopen in the same frame as
    /// an Update that saw the indicator showing therefore skips the delay.
    /// </summary>
    IEnumerator CrontabEnable()
    {
		//如果上次打开没有隐藏且上次打开和这次打开时间很近，则直接UI提示，否则等0.8s再提示。
        if (!AllShow && m_lastOpenFrame != Time.frameCount)
        {
            yield return new WaitForSeconds(0.8f);
        }
        uiObject.SetActive(true);
        m_animation.Event();
        yield return null;
    }

    void Update()
    {
        if (uiObject.activeSelf)
        {
            m_lastOpenFrame = Time.frameCount;
        }
    }

    public override void ClosePanel()
    {
        if (IsInvoking())
        {
            StopAllCoroutines();
        }
        uiObject.SetActive(false);
        if (forestTree != null)
        {
            forestTree.Close();
        }
        gameObject.SetActive(false);
    }
}
