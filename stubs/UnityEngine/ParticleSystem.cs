// Stand-in for Unity's ParticleSystem: keeps its play state and start colour; no particles are made.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private bool m_Playing;

        public Color startColor = Color.white;

        public bool isPlaying
        {
            // This stays true from Play until Stop; in Unity, a system that does not loop stops
            // playing on its own when it has finished.
            get { return m_Playing; }
        }

        public void Play()
        {
            Play(true);
        }

        public void Play(bool withChildren)
        {
            m_Playing = true;
            if (withChildren)
            {
                foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>())
                {
                    child.m_Playing = true;
                }
            }
        }

        public void Stop()
        {
            Stop(true);
        }

        public void Stop(bool withChildren)
        {
            m_Playing = false;
            if (withChildren)
            {
                foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>())
                {
                    child.m_Playing = false;
                }
            }
        }
    }
}
