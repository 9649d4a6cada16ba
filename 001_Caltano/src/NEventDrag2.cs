/*
 * Runs the right or left delegate list when a drag ends with enough horizontal travel.
 */
using System.Collections.Generic;
using UnityEngine;

public class NEventDrag2 : MonoBehaviour
{
    public List<EventDelegate> m_leftEvent;
    public List<EventDelegate> m_rightEvent;

    public float m_checkValue = 5; 

    private void OnDragEnd()
    {
        // 回调
        Vector3 temp = (Vector3)UICamera.currentTouch.totalDelta;

        //向右拖动
        if (temp.x > m_checkValue)
        {
            EventDelegate.Execute(m_rightEvent);
        }

        //向左拖动
        if (temp.x < -m_checkValue)
        {
            EventDelegate.Execute(m_leftEvent);
        }
    }
}
