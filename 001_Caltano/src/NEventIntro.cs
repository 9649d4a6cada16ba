/*
 * Base for feature-guide hooks on tree leaves. On start it looks up the guide ids tied to this
 * leaf's point: by enum, or by number when the enum is None. It then registers IntroData on the
 * tree root under "_introEvent_<id>" for each id. IntroData sends Open to OpenIntro and Close to
 * CloseIntro, which subclasses override to pick a target or change battle state. The base opens a
 * guide with no target and does nothing on close.
 */
using System.Collections.Generic;
using UnityEngine;

public class NEventIntro : NTreeLeaf
{
    public EIntroPoint m_introPoint;
    public int m_introPointNumber;

    // 功能引导的Id列表
    private List<int> m_introId;

    protected override void OnStart()
    {
        // Without loaded guide data nothing is registered, and this leaf never reacts to guides.
        if (NGlobal.IntroInfo == null)
        {
            return;
        }

        if (m_introPoint != EIntroPoint.None)
        {
            m_introId = NGlobal.IntroInfo.IntroIdsByPoint(m_introPoint);
        }
        else
        {
            m_introId = NGlobal.IntroInfo.GetIntroIdsByPoint(m_introPointNumber);
        }

        if (TreeRoot && m_introId.Count > 0)
        {
            for (int i = 0; i < m_introId.Count; ++i)
            {
                // For example, guide id 12 listens on "_introEvent_12".
                string eventKey = string.Format("{0}_{1}", "_introEvent", m_introId[i]);
                TreeRoot.AddListener(eventKey, IntroData);
            }
        }
    }

    private void IntroData(string eventKey, object data)
    {
        // Expects an SIntroData payload. The id and state it carries decide the action; states
        // other than Open and Close are ignored.
        var introData = data as SIntroData;
        NDebug.Log("NEventIntro ...{0}, state : {1}", eventKey, introData.IntroState);
        int introId = introData.IntroId;

        if (introData.IntroState == EIntroState.Open)
        {
            OpenIntro(introId);
        }
        else if (introData.IntroState == EIntroState.Close)
        {
            CloseIntro(introId);
        }
    }

    /// <summary>
    /// 功能引导的做法
    /// </summary>
    protected virtual void OpenIntro(int introId)
    {
        NViewContainerBase.Instance.OpenIntro(introId, null);
    }

    /// <summary>
    /// 功能引导关闭了
    /// </summary>
    protected virtual void CloseIntro(int introId)
    {

    }

    protected override void TreeData(string eventKey, object data)
    {

    }
}
