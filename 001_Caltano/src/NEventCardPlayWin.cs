/*
 * Switches the first NAnimationController under this object to the win state, but only while its
 * current state is EAS_Max; otherwise the event is ignored.
 */
using UnityEngine;

/// <summary>
/// 播放武将胜利动画
/// 
/// </summary>
public class NEventCardPlayWin : NTreeLeaf
{
    protected override void TreeData(string eventKey, object data)
    {
        NAnimationController animation = gameObject.GetComponentInChildren<NAnimationController>();
        if (animation != null)
        {
            if (animation.CurAnimState.Equals(EAnimState.EAS_Max))
            {
                animation.SetState(EAnimState.EAS_Win, true);
            }
        }
    }
}
