/*
 * Makes this object's BoxCollider stand in for another object's. After Bind, a coroutine copies
 * the target's position and collider center and size every frame, enabling this collider only
 * while the target is active and its collider is enabled. OnClick, OnSelect and OnPress received
 * here are sent on to the target with SendMessage when notify was true. OpenClickTip starts a
 * separate check that shows a tip while another object is pressed, and UnBind stops both
 * coroutines.
 */
using UnityEngine;
using System.Collections;

public class NEventBindClick : MonoBehaviour
{
    GameObject m_eventObject;
    BoxCollider m_eventCollider;
    BoxCollider m_selfCollider;
    bool m_notify;

    IEnumerator CrontabBoxCollider()
    {
        while (true)
        {
            bool colliderEnable = true;
            if(!m_eventObject.activeSelf)
            {
                colliderEnable = false;
            }

            if(!m_eventCollider.enabled)
            {
                colliderEnable = false;
            }

            m_selfCollider.enabled = colliderEnable;
            m_selfCollider.center = m_eventCollider.center;
            m_selfCollider.size = m_eventCollider.size;
            transform.position = m_eventObject.transform.position;

            yield return null;
        }
    }
    IEnumerator CrontabCamera()
    {
        while (true)
        {

            // The tip shows on every frame in which an object other than this one is held pressed.
            if (UICamera.selectedObject != null && UICamera.IsPressed(UICamera.selectedObject))
            {
                if (UICamera.selectedObject != this.gameObject)
                {
                    string content = NManagerLanguage.TextByKeyAndValue("intro_click_in_hand");
                    NViewContainerBase.Instance.OpenTips(content);
                }
            }
            yield return null;
        }
    }

    public void OpenClickTip()
    {
        StartCoroutine(CrontabCamera());
    }

    public void Bind(GameObject go, bool notify = true)
    {
        m_eventObject = go;
        m_notify = notify;
        // Both colliders are dereferenced each frame without checks, so the target and this object
        // must both have one.
        BoxCollider ec = go.GetComponent<BoxCollider>();
        BoxCollider sc = GetComponent<BoxCollider>();
        m_eventCollider = ec;
        m_selfCollider = sc;

        StartCoroutine(CrontabBoxCollider());
    }

    public void UnBind()
    {
        // Also stops the click-tip coroutine started by OpenClickTip.
        StopAllCoroutines();
        m_eventObject = null;
    }

    void Notify(string funcName, object obj = null)
    {
        if (!m_notify)
            return;

        // After UnBind the target is null, so events are no longer forwarded.
        if (m_eventObject != null)
        {
            m_eventObject.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnClick()
    {
        Notify("OnClick");
    }

    void OnSelect(bool isSelected)
    {
        Notify("OnSelect", isSelected);
    }

    void OnPress(bool pressed)
    {
        Notify("OnPress", pressed);
    }

}
