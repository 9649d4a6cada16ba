/*
 * Shows or hides a 3D actor in response to a tree event that carries a boolean.
 */
using System;
using UnityEngine;

public class NEvent3DController : NTreeLeaf
{
    public GameObject ActorObject;

    protected override void TreeData(string eventKey, object data)
    {
        bool openState = Convert.ToBoolean(data);
        NAnimationController anchor = ActorObject.GetComponentInChildren<NAnimationController>();
        if (openState)
        {
            // Opening activates the actor, plays idle and clears the 3D mark; closing only sets
            // the mark and leaves the object active.
            ActorObject.SetActive(true);
            if (anchor != null)
            {
                anchor.SetState(EAnimState.EAS_Idle, true);
                NViewContainerBase.Instance.Set3DActorMark(anchor.gameObject, false);
            }
        }
        else
        {
            if (anchor != null)
            {
                NViewContainerBase.Instance.Set3DActorMark(anchor.gameObject, true);
            }
        }
    }
}
