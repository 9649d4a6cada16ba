/*
 * On press-down, plays every active ParticleSystem on m_particle and its children; releasing the
 * press does nothing.
 */
using UnityEngine;

public class NEventButtonParticle : MonoBehaviour
{
    public GameObject m_particle;

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            ParticleSystem[] particles = m_particle.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i].Play();
            }
        }
    }
}
