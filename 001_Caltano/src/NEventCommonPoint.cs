/*
 * Shows or hides m_point's GameObject from boolean event data; null counts as false.
 */
using UnityEngine;
using System;

public class NEventCommonPoint : NTreeLeaf
{
    public UISprite m_point;
     
    private bool m_isPoint;

    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);

        m_isPoint = Convert.ToBoolean(data);

        m_point.gameObject.SetActive(m_isPoint);
    }
}
