/*
 * Uses the card package's call object as the guide target. When there is none, it logs an error
 * and leaves the target null, so the guide doesn't open.
 */
using UnityEngine;
 
public class NEventIntroCallCard : NEventIntroCustomHand
{
    public NCardPackageTableData m_cardTableData;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        GameObject gameObject = m_cardTableData.GetCallGameObject();
        if (gameObject != null)
        {
            m_eventObject = gameObject;
        }
        else
        {
            NDebug.LogError("IntroId : {0}, call Card Failed!", introId);
        }
    }
}
