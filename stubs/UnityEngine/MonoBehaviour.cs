// Stand-in for Unity's MonoBehaviour: lifecycle messages found by reflection, coroutines and Invoke.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_started;

        internal override void Activate()
        {
            if (!m_awoken)
            {
                m_awoken = true;
                PlayerLoop.Register(this);
                PlayerLoop.CallLifecycle(this, "Awake");
                if (m_destroyed || !m_gameObject.activeInHierarchy)
                {
                    return;
                }
            }
            if (m_enabled && !m_enableCalled && !m_destroyed && m_gameObject.activeInHierarchy)
            {
                m_enableCalled = true;
                CallOnEnable();
            }
        }

        internal override void Deactivate(bool destroying)
        {
            base.Deactivate(destroying);
            Coroutines.StopAll(this);
        }

        internal override void CallOnEnable()
        {
            PlayerLoop.CallLifecycle(this, "OnEnable");
        }

        internal override void CallOnDisable()
        {
            PlayerLoop.CallLifecycle(this, "OnDisable");
        }

        internal override void OnDestroyed()
        {
            Coroutines.StopAll(this);
            PlayerLoop.CancelInvokes(this);
            if (m_awoken)
            {
                PlayerLoop.CallLifecycle(this, "OnDestroy");
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Coroutines.Start(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Coroutines.Stop(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            Coroutines.Stop(this, routine);
        }

        public void StopAllCoroutines()
        {
            Coroutines.StopAll(this);
        }

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.AddInvoke(this, methodName, time);
        }

        public void CancelInvoke()
        {
            PlayerLoop.CancelInvokes(this);
        }

        public void CancelInvoke(string methodName)
        {
            PlayerLoop.CancelInvokes(this, methodName);
        }

        public bool IsInvoking()
        {
            return PlayerLoop.IsInvoking(this);
        }
    }
}
