using UnityEngine;

/// <summary>
/// Places a tip object next to a point: the point is moved left by half the context's width and up
/// by its full height. Example: bounds 200x80 and pos (100, 50) give (0, 130).
/// </summary>
public class NEventTipPositon : NTreeLeaf
{
    public GameObject m_contextObject;
    public GameObject m_eventObject;

    protected override void TreeData(string eventKey, object data)
    {
        // Data must be a boxed Vector3.
        Event((Vector3)data);
    }

    public void Event(Vector3 pos)
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(m_contextObject.transform);
        NDebug.Log("EventTip bounds : {0}, pos : {1}", bounds.size, pos);
        pos.x -= bounds.size.x / 2;
        pos.y += bounds.size.y;
        NDebug.Log("EventTip pos : {0}", pos);
        m_eventObject.transform.localPosition = pos;
    }

}
