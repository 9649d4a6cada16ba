// Stand-in for Unity's AudioSource and AudioClip: they keep what is set on them; no sound is made.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        private float m_StartTime;
        private bool m_Started;

        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public int priority = 128;
        public bool loop;

        // Playing from Play until Stop, or until the clip's length has passed when not looping.
        public bool isPlaying
        {
            get
            {
                if (!m_Started || clip == null)
                {
                    return false;
                }
                return loop || Time.time - m_StartTime < clip.length;
            }
        }

        public void Play()
        {
            m_Started = true;
            m_StartTime = Time.time;
        }

        public void Stop()
        {
            m_Started = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
