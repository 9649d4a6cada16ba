// Stand-in for Unity's coroutine machinery: Coroutine, yield instructions and the scheduler that resumes them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal object m_wait;
        internal int m_waitFrame;
        internal float m_resumeAt;
        internal bool m_done;

        internal Coroutine()
        {
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_isDone;
        internal float m_progress;

        public bool allowSceneActivation = true;

        public bool isDone
        {
            get { return m_isDone; }
        }

        public float progress
        {
            get { return m_progress; }
        }
    }

    internal static class Coroutines
    {
        private static readonly List<Coroutine> s_running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                return null;
            }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co.m_owner = owner;
            co.m_routine = routine;
            s_running.Add(co);
            Step(co);
            return co;
        }

        // Runs the routine to its next yield and records what it waits for.
        private static void Step(Coroutine co)
        {
            if (co.m_done)
            {
                return;
            }
            bool more;
            try
            {
                more = co.m_routine.MoveNext();
            }
            catch (Exception e)
            {
                PlayerLoop.ReportException(e);
                more = false;
            }
            if (!more || co.m_done)
            {
                Finish(co);
                return;
            }
            object current = co.m_routine.Current;
            co.m_waitFrame = Time.frameCount;
            if (current is IEnumerator)
            {
                Coroutine child = Start(co.m_owner, (IEnumerator)current);
                current = child;
            }
            co.m_wait = current;
            if (current is WaitForSeconds)
            {
                co.m_resumeAt = Time.time + ((WaitForSeconds)current).m_seconds;
            }
        }

        private static void Finish(Coroutine co)
        {
            co.m_done = true;
            s_running.Remove(co);
            foreach (Coroutine waiting in s_running.ToArray())
            {
                if (waiting.m_wait == co && !waiting.m_done)
                {
                    Step(waiting);
                }
            }
        }

        // Resumes every coroutine whose wait is over; endOfFrame selects the WaitForEndOfFrame ones.
        internal static void Resume(bool endOfFrame)
        {
            foreach (Coroutine co in s_running.ToArray())
            {
                if (co.m_done)
                {
                    continue;
                }
                if (co.m_owner.m_destroyed)
                {
                    co.m_done = true;
                    s_running.Remove(co);
                    continue;
                }
                object wait = co.m_wait;
                if (endOfFrame != (wait is WaitForEndOfFrame))
                {
                    continue;
                }
                if (!endOfFrame && co.m_waitFrame >= Time.frameCount)
                {
                    continue;
                }
                if (IsReady(co, wait))
                {
                    Step(co);
                }
            }
        }

        private static bool IsReady(Coroutine co, object wait)
        {
            if (wait is WaitForSeconds)
            {
                return Time.time >= co.m_resumeAt;
            }
            if (wait is Coroutine)
            {
                return ((Coroutine)wait).m_done;
            }
            if (wait is AsyncOperation)
            {
                return ((AsyncOperation)wait).isDone;
            }
            if (wait is WWW)
            {
                return ((WWW)wait).isDone;
            }
            return true;
        }

        internal static void Stop(MonoBehaviour owner, object routineOrCoroutine)
        {
            foreach (Coroutine co in s_running.ToArray())
            {
                // Matching is by reference only, so a method name given as a string stops nothing
                // here, whereas Unity's StopCoroutine(string) stops the coroutines started under
                // that name.
                if (ReferenceEquals(co.m_owner, owner) && (ReferenceEquals(co, routineOrCoroutine) || ReferenceEquals(co.m_routine, routineOrCoroutine)))
                {
                    co.m_done = true;
                    s_running.Remove(co);
                }
            }
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_running.ToArray())
            {
                if (ReferenceEquals(co.m_owner, owner))
                {
                    co.m_done = true;
                    s_running.Remove(co);
                }
            }
        }

        internal static void Clear()
        {
            s_running.Clear();
        }
    }
}
