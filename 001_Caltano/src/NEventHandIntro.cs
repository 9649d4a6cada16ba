/*
 * Places a guide hand and two circles over a target transform. Awake stores their starting local
 * positions, plus a copy of the hand position mirrored on x. Open picks the plain or mirrored hand
 * from the intro info, shifts all three by the intro offset and starts a coroutine that moves this
 * object onto the target's world position every frame. Close only hides the object, and
 * deactivating it also stops that coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class NEventHandIntro : MonoBehaviour
{
    public UISprite m_hand;
    public UISprite m_circle1;
    public UISprite m_circle2;

    Transform m_eventObject;

    Vector3 m_handLocalPosition = Vector3.zero;
    Vector3 m_handMirrLocalPosition = Vector3.zero;
    Vector3 m_circle1LocalPosition = Vector3.zero;
    Vector3 m_circle2LocalPosition = Vector3.zero;

    void Awake()
    {
        //将本地position保存起来
        m_handLocalPosition = m_hand.transform.localPosition;
        m_handMirrLocalPosition = new Vector3(m_handLocalPosition.x * -1, m_handLocalPosition.y, m_handLocalPosition.z);
        m_circle1LocalPosition = m_circle1.transform.localPosition;
        m_circle2LocalPosition = m_circle2.transform.localPosition;
    }

    public void Open(int introId, Transform eventObject)
    {
        gameObject.SetActive(true);
        m_eventObject = eventObject;

        NIntroInfo info = NGlobal.IntroInfo[introId];

        if (info.Mirror == true)
        {
            m_hand.flip = UISprite.Flip.Horizontally;
            // The mirrored hand is flipped horizontally with x negated; for example, a stored x of
            // 40 becomes -40.
            m_hand.transform.localPosition = m_handMirrLocalPosition;
        }
        else
        {
            m_hand.flip = UISprite.Flip.Nothing;
            m_hand.transform.localPosition = m_handLocalPosition;
        }

        if (info.Offset != Vector2.zero)
        {
            Vector3 offset = info.Offset;
            // The offset is added to the hand position that was just reset above, while the
            // circles start again from their stored values.
            m_hand.transform.localPosition += offset;
            m_circle1.transform.localPosition = m_circle1LocalPosition + offset;
            m_circle2.transform.localPosition = m_circle2LocalPosition + offset;
        }
        else
        {
            m_circle1.transform.localPosition = m_circle1LocalPosition;
            m_circle2.transform.localPosition = m_circle2LocalPosition;
        }

        StopAllCoroutines();
        StartCoroutine(CrontabAutoPosition());
    }

    IEnumerator CrontabAutoPosition()
    {
        while (true)
        {
            if (!transform.position.Equals(m_eventObject.position))
            {
                transform.position = m_eventObject.position;
            }
            yield return null;
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
