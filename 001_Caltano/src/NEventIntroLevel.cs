/*
 * Points the guide at the level-map chapter item whose id is the guide's point parameter. A
 * missing item is logged and leaves no target, so the guide stays closed.
 */
using UnityEngine;
 
public class NEventIntroLevel : NEventIntroCustomHand
{
    public UILevelMap m_levelMap;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];

        GameObject o = m_levelMap.GetChapterItemById(introInfo.IntroPointParam);
        if (o == null)
        {
            NDebug.LogError("IntroId : {0}, levelId : {1} not exit!", introId, introInfo.IntroPointParam);
            return;
        }

        m_eventObject = o;
    }
}
