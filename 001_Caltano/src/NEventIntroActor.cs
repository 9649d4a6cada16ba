/*
 * Picks the actor-selection cell to point a guide at. A SelectActorAppoint condition selects the
 * cell of the actor in its Param2; failing that, a SelectActorAuto condition selects the default
 * actor's cell. If neither yields an object, an error is logged and the guide isn't opened.
 */
using UnityEngine;

public class NEventIntroActor : NEventIntroCustomHand
{
    public NSelectActorTableData m_actorTableData;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];
        SIntroCondData data = introInfo.IntroCondDataByType(EIntroConditionType.SelectActorAppoint);
        if (data != null)
        {
            m_eventObject = m_actorTableData.GetGameObjectByActorId(data.Param2);
        }
        else
        {
            SIntroCondData data2 = introInfo.IntroCondDataByType(EIntroConditionType.SelectActorAuto);
            if (data2 != null)
            {
                m_eventObject = m_actorTableData.GetGameObjectByDefaultActorId();
            }
        }

        if (m_eventObject == null)
        {
            NDebug.LogError("IntroId : {0} actorid: no exit!", introId);
        }
    }
}
