/*
 * Places and turns a widget so that it spans, as a line, from a source point to a destination
 * point in local space.
 */
using UnityEngine;

public class NDrawLine : MonoBehaviour {

    public UIWidget m_line;
    public Vector2 m_scrPoint;
    public Vector2 m_desPoint;

    public Vector2 SrcPoint
    {
        get { return m_scrPoint; }
        set { m_scrPoint = value; }
    }
    public Vector2 DesPoint
    {
        get { return m_desPoint; }
        set { m_desPoint = value; }
    }
    [ContextMenu("Event")]
    public void Event()
    {
        // Resetting first keeps Rotate from adding to an earlier angle.
        gameObject.transform.localRotation = Quaternion.identity;
        // For example, (0,0) to (100,100) gives a centre at (50,50), a 45° turn and a width of
        // 141.
        Vector2 middlePoint = (m_scrPoint + m_desPoint) / 2;
        gameObject.transform.localPosition = middlePoint;
        float angle = Mathf.Atan2(m_desPoint.y - m_scrPoint.y, m_desPoint.x - m_scrPoint.x);
        this.gameObject.transform.Rotate(0, 0, angle * 180f / Mathf.PI);
        m_line.width = (int)Vector2.Distance(m_scrPoint, m_desPoint);
        
    }
    

}
