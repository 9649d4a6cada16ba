/*
 * Stacks the active objects in m_eventObjects, starting from the first one's position and moving
 * left (Horizontal) or down (Vertical) by each preceding object's widget bounds plus m_padding. It
 * runs on tree data or from the context menu, and AddArrageObject adds objects without duplicates.
 */
using UnityEngine;
using System.Collections.Generic;

public class NEventAutoPosition2 : NTreeLeaf
{
    public EArragement m_arragement = EArragement.Vertical;
    public List<GameObject> m_eventObjects;
    public Vector2 m_padding = Vector2.zero;

    protected override void TreeData(string eventKey, object data)
    {
        AutoPosition();
    }

    public void AddArrageObject(GameObject go)
    {
        if (!m_eventObjects.Contains(go))
        {
            m_eventObjects.Add(go);
        }
    }

    /// <summary>
    /// Inactive objects are filtered out, so hidden entries leave no gap.
    /// </summary>
    List<GameObject> AutoGamobject()
    {

        List<GameObject> arrageObjects = new List<GameObject>();
        for (int i = 0; i < m_eventObjects.Count; i++)
        {
            if (m_eventObjects[i].activeSelf)
            {
                arrageObjects.Add(m_eventObjects[i]);
            }
        }
        return arrageObjects;
    }

    [ContextMenu("AutoPosition")]
    public void AutoPosition()
    {
        List<GameObject> autoGameobjects = AutoGamobject();

        if (autoGameobjects.Count <= 0)
            return;

        // The first active object is never moved; it anchors the rest, and the others keep its
        // coordinate on the axis that isn't stepped.
        Vector3 lastPosition = autoGameobjects[0].transform.localPosition;

        for (int i = 1; i < autoGameobjects.Count; i++)
        {

            // The step uses the previous object's size: vertically, the first at y 0 with height
            // 40 and padding 5 puts the second at -45, and a second of height 30 puts the third at
            // -80.
            Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(autoGameobjects[i - 1].transform);

            if (m_arragement == EArragement.Horizontal)
            {
                lastPosition.x -= (bounds.size.x + m_padding.x);
            }
            else
            {
                lastPosition.y -= (bounds.size.y + m_padding.y);
            }

            autoGameobjects[i].transform.localPosition = lastPosition;

        }

    }

    public enum EArragement
    {
        Horizontal,
        Vertical,
    }
}
