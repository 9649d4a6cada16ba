/*
 * A click goes back one view only after the m_eventOver event has fired since the last data event;
 * each data event locks closing again.
 */
using UnityEngine;

public class NEventCloseWithTime : NTreeLeafData
{
    public string m_eventOver;

    private bool m_isCanClose = false;

    protected override void OnStart(){
        // With an empty m_eventOver no listener is added, so clicks never close the view.
        if(!string.IsNullOrEmpty(m_eventOver)){
            TreeRoot.AddListener(m_eventOver,TreeData2);
        }
    }

    protected override void TreeData(string eventKey,NIntent data){
        m_isCanClose = false;
    }

    private void TreeData2(string eventKey,object data){
        m_isCanClose = true;
    }

    void OnClick()
    {
        if (m_isCanClose)
        {
            NViewContainerBase.Instance.BackView();
        }
    }
}
