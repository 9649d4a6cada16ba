/*
 * On tree data, moves m_heroInfo to sit m_yPan above m_skillItems, keeping its x and z: skill
 * items at y -200 with height 120 and m_yPan 10 put it at -70.
 */
using UnityEngine;

public class NEventAutoPosition3 : NTreeLeaf
{
    public GameObject m_heroInfo;
    public GameObject m_skillItems;
    public float m_yPan = 10f;

    protected override void TreeData(string eventKey, object data)
    {
        Bounds boud = NGUIMath.CalculateRelativeWidgetBounds(m_skillItems.transform);

        Vector3 tempPosition = m_heroInfo.transform.localPosition;
        tempPosition.y = m_skillItems.transform.localPosition.y + boud.size.y + m_yPan;

        m_heroInfo.transform.localPosition = tempPosition;
    }
}
