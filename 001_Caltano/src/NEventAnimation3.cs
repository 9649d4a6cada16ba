/*
 * After the base plays the animation, pushes m_nextEventKey once: right away if the animation is
 * not playing, and otherwise after starting each particle system in m_particle and waiting
 * waitingTime seconds, whether or not the animation has finished.
 */
using UnityEngine;
using System.Collections;

public class NEventAnimation3 : NEventAnimation
{
    public string m_nextEventKey;
    public float waitingTime = 1.0f;

    public ParticleSystem[] m_particle;

    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);

        StartCoroutine(CrontabWaitAnimationEnd());
    }

    IEnumerator CrontabWaitAnimationEnd()
    {
        // Both branches break, so the loop body runs at most once.
        while (true)
        {
            if (!m_animation.isPlaying)
            {
                Push(m_nextEventKey, null);
                break;
            }

            if (m_particle != null)
            {
                for (int i = 0; i < m_particle.Length; i++)
                {
                    m_particle[i].Play();
                }
            }

            yield return new WaitForSeconds(waitingTime);

            Push(m_nextEventKey, null);
            break;
        }
    }

}
