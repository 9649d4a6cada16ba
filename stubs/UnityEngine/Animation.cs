// Stand-in for Unity's legacy Animation, AnimationState/Clip/Curve: they keep what is set and track play time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum AnimationCullingType
    {
        AlwaysAnimate = 0,
        BasedOnRenderers = 1
    }

    public class AnimationClip : Object
    {
        public float length;
        public WrapMode wrapMode;
    }

    public class AnimationState
    {
        private float m_Time;
        private float m_StartTime;

        internal AnimationState(AnimationClip clip, string name)
        {
            this.clip = clip;
            this.name = name;
            speed = 1f;
            wrapMode = clip.wrapMode;
        }

        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        public float speed { get; set; }
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool enabled { get; set; }

        public float length
        {
            get { return clip.length; }
        }

        public float time
        {
            get { return enabled ? m_Time + (Time.time - m_StartTime) * speed : m_Time; }
            set
            {
                m_Time = value;
                m_StartTime = Time.time;
            }
        }

        internal void Start()
        {
            m_Time = 0f;
            m_StartTime = Time.time;
            enabled = true;
        }

        internal void Stop()
        {
            m_Time = 0f;
            enabled = false;
        }

        internal bool Running
        {
            get
            {
                if (!enabled)
                {
                    return false;
                }
                if (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever)
                {
                    return true;
                }
                float t = time;
                return speed >= 0f ? t < length : t > 0f;
            }
        }
    }

    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        public AnimationClip clip;
        public WrapMode wrapMode;
        public AnimationCullingType cullingType;

        // The clips this component holds (set by the prefab); the first one is the default clip.
        public AnimationClip[] clips;

        public AnimationState this[string name]
        {
            get { return GetState(name); }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState state in States())
                {
                    if (state.Running)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState state = GetState(name);
            return state != null ? state.clip : null;
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = GetState(name);
            return state != null && state.Running;
        }

        public bool Play()
        {
            return clip != null && Play(clip.name);
        }

        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = GetState(animation);
            if (state == null)
            {
                return false;
            }
            foreach (AnimationState other in States())
            {
                if (other != state && (mode == PlayMode.StopAll || other.layer == state.layer))
                {
                    other.Stop();
                }
            }
            state.Start();
            return true;
        }

        public void CrossFade(string animation)
        {
            Play(animation, PlayMode.StopSameLayer);
        }

        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation, PlayMode.StopSameLayer);
        }

        public void CrossFade(string animation, float fadeLength, PlayMode mode)
        {
            Play(animation, mode);
        }

        public void Stop()
        {
            foreach (AnimationState state in States())
            {
                state.Stop();
            }
        }

        public void Stop(string name)
        {
            AnimationState state = GetState(name);
            if (state != null)
            {
                state.Stop();
            }
        }

        public void Sample()
        {
        }

        private IEnumerable<AnimationState> States()
        {
            if (clip != null)
            {
                GetState(clip.name);
            }
            if (clips != null)
            {
                foreach (AnimationClip c in clips)
                {
                    if (c != null)
                    {
                        GetState(c.name);
                    }
                }
            }
            return new List<AnimationState>(m_States.Values);
        }

        private AnimationState GetState(string name)
        {
            if (name == null)
            {
                return null;
            }
            AnimationState state;
            if (m_States.TryGetValue(name, out state))
            {
                return state;
            }
            AnimationClip found = null;
            if (clip != null && clip.name == name)
            {
                found = clip;
            }
            else if (clips != null)
            {
                found = Array.Find(clips, c => c != null && c.name == name);
            }
            if (found == null)
            {
                return null;
            }
            state = new AnimationState(found, name);
            if (wrapMode != WrapMode.Default && found.wrapMode == WrapMode.Default)
            {
                state.wrapMode = wrapMode;
            }
            m_States[name] = state;
            return state;
        }
    }

    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
            inTangent = 0f;
            outTangent = 0f;
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    public class AnimationCurve
    {
        public Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        // Cubic Hermite between the keys around time; clamped outside them.
        public float Evaluate(float time)
        {
            if (keys == null || keys.Length == 0)
            {
                return 0f;
            }
            if (time <= keys[0].time)
            {
                return keys[0].value;
            }
            Keyframe last = keys[keys.Length - 1];
            if (time >= last.time)
            {
                return last.value;
            }
            int i = 1;
            while (keys[i].time < time)
            {
                i++;
            }
            Keyframe a = keys[i - 1];
            Keyframe b = keys[i];
            float dt = b.time - a.time;
            if (dt <= 0f)
            {
                return b.value;
            }
            float t = (time - a.time) / dt;
            float t2 = t * t;
            float t3 = t2 * t;
            return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
                + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
        }
    }
}
