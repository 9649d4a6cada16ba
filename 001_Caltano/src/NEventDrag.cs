using UnityEngine;

/// <summary>
/// 拖放事件
/// </summary>
public class NEventDrag : NTreeLeaf
{
    public NEventDrag()
    {

    }

    /// <summary>
    /// 拖放事件
    /// </summary>
    /// <param name="delta"></param>
    private void OnDrag(Vector2 delta)
    {
        // Drag is inverted on x. Dragging right pushes a negative rotation.
        Push("_roate", -delta.x);
    }
}
