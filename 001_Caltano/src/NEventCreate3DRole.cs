/*
 * Builds a 3D actor preview under m_parent from an actor id pushed in tree data. With
 * IsActorAndAvator set, the data is an NIntent holding _actorId and _avatarIndex; otherwise it is
 * the id itself. Create3D asks the lobby to create the actor, fetches either the avatar preview or
 * the plain actor, places and animates it, and hands its animation controller to m_heroPlay. A
 * wait indicator starts before the coroutine and stops at its end, and a push on m_deleteEventKey
 * removes the last built actor.
 */
using System;
using System.Collections;
using UnityEngine;

/// create 3d role
public class NEventCreate3DRole : NTreeLeaf
{
    public GameObject m_parent;
    public NEventHeroPlay m_heroPlay;
    public string m_deleteEventKey;
    public bool IsActorAndAvator;

    private GameObject m_3dGameObject;
    private int m_actorId;
    private int m_avatarIndex = -1;

    protected override void OnStart()
    {
        base.OnStart();

        if (!string.IsNullOrEmpty(m_deleteEventKey))
        {
            // The delete listener is registered only when a key is given.
            treeRoot.AddListener(m_deleteEventKey, DeleteTreeData);
        }
    }

    protected override void TreeData(string eventKey, object data)
    {
        if (IsActorAndAvator)
        {
            // When the flag is set, data that is not an NIntent becomes null here and the next
            // line throws.
            NIntent intent = data as NIntent;
            m_actorId = Convert.ToInt32(intent.Value("_actorId"));
            m_avatarIndex = Convert.ToInt32(intent.Value("_avatarIndex"));
            NDebug.LogWarning("actorId : {0}, avatarIndex : {1}", m_actorId, m_avatarIndex);
        }
        else
        {
            m_actorId = Convert.ToInt32(data);
        }

        NViewContainerBase.StartWait();
        StartCoroutine(Create3D());
    }

    protected void DeleteTreeData(string eventKey, object data)
    {
        if (m_3dGameObject != null)
        {
            NContainerLobby.Instance.Delete3DActor(m_3dGameObject);
            m_3dGameObject = null;
        }
    }

    private IEnumerator Create3D()
    {
        yield return StartCoroutine(NContainerLobby.Instance.Create3DActor(m_actorId, false));

        GameObject instance;
        if (IsActorAndAvator)
        {
            instance = NContainerLobby.Instance.GetPreview3DActor(m_actorId, m_avatarIndex, false);
        }
        else
        {
            instance = NContainerLobby.Instance.Get3DActor(m_actorId, false);
        }

        instance.transform.parent = m_parent.transform;
        instance.transform.localPosition = Vector3.zero;
        instance.transform.localRotation = Quaternion.AngleAxis(180, new Vector3(0f, 1f, 0f));
        instance.SetActive(true);
        
        // One frame passes after activation before the animation controller is fetched and set.
        yield return null;

        NAnimationController animController = instance.GetComponent<NAnimationController>();
        animController.SetState(EAnimState.EAS_Idle, true);
        if (IsActorAndAvator)
        {
            animController.SetState(EAnimState.EAS_Win, true);
        }
        
        if (m_heroPlay != null)
        {
            m_heroPlay.AnimationController = animController;
            m_heroPlay.actorid = m_actorId;
        }

        // The instance is stored only after setup, so a delete before Create3D finishes finds
        // nothing to remove.
        m_3dGameObject = instance;

        NViewContainerBase.StopWait();
    }
}
