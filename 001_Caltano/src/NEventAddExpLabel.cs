/*
 * Shows an "EXP +n" label, resetting it to its start position and full alpha and restarting its
 * animation on each Play; the text is cleared when disabled.
 */
using UnityEngine;

public class NEventAddExpLabel : MonoBehaviour
{
    public UILabel m_label;
    public Animation m_animation;

    private Transform m_labelTransform;
    private Vector3 m_initPos = Vector3.zero;

    void Awake()
    {
        m_labelTransform = m_label.transform;
        // Captured once in Awake, so each Play restarts the movement from the same spot.
        m_initPos = m_labelTransform.localPosition;
    }

    void OnDisable()
    {
        m_label.text = string.Empty;
    }

    public void Play(int exp)
    {
        m_label.text = string.Format("EXP +{0}", exp);
        m_labelTransform.localPosition = m_initPos;
        m_label.alpha = 1f;
        m_animation.Stop();
        m_animation.Play();
    }
}
