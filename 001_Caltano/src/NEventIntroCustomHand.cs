/*
 * Lets subclasses pick the guide target at open time: OpenIntro calls InitEventObject first and
 * opens the pointing guide only when a target was found.
 */
using UnityEngine;
 
public class NEventIntroCustomHand : NEventIntroHand
{
    /// <summary>
    /// This base version leaves m_eventObject as it was assigned.
    /// </summary>
    protected virtual void InitEventObject(int introId)
    {

    }

    protected override void OpenIntro(int introId)
    {
        InitEventObject(introId);
        if (m_eventObject != null)
        {
            base.OpenIntro(introId);
        }
    }
}
