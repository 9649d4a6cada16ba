/*
 * Takes the trial panel's item object as the guide target, and logs an error when the panel
 * returns none.
 */
using UnityEngine;
 
public class NEventIntroTrail : NEventIntroCustomHand
{
    public UITrialPanel m_trail;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        m_eventObject = m_trail.GetTrialItemObject();
        if (m_eventObject == null)
        {
            NDebug.LogError("IntroId : {0}, IntroTrail.object not find!", introId);
        }
    }
}
