/*
 * Plays m_animation on Start and on every later enable; m_initStart stops OnEnable from playing
 * before Start, since OnEnable runs first on the first activation.
 */
using UnityEngine;

public class NEventAnimationPlay : MonoBehaviour
{
    public Animation m_animation;

    private bool m_initStart;

    private void Start()
    {
        m_initStart = true;
        Play();
    }

    private void OnEnable()
    {
        if (m_initStart)
        {
            Play();
        }
    }

    private void Play()
    {
        m_animation.Play();
    }
}
