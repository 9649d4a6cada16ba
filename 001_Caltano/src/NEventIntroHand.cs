/*
 * Opens the guide pointing at m_eventObject, which is either assigned on the component or filled
 * by a subclass first.
 */
using UnityEngine;
 
public class NEventIntroHand : NEventIntro
{
    public GameObject m_eventObject;   

    protected override void OpenIntro(int introId)
    {
        NViewContainerBase.Instance.OpenIntro(introId, m_eventObject);
    }
}
