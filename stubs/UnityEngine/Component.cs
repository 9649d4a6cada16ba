// Stand-in for Unity's Component and Behaviour: attached to a GameObject; Behaviour.enabled drives OnEnable/OnDisable.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class Component : Object
    {
        internal GameObject m_gameObject;
        internal bool m_awoken;
        // Members set from a prefab text, copied by Instantiate even when Unity would not serialize them.
        internal List<KeyValuePair<MemberInfo, object>> m_prefabValues;

        public GameObject gameObject
        {
            get { return m_gameObject; }
        }

        public Transform transform
        {
            get { return m_gameObject != null ? m_gameObject.transform : null; }
        }

        public override string name
        {
            get { return m_gameObject != null ? m_gameObject.name : base.name; }
            set
            {
                if (m_gameObject != null)
                {
                    m_gameObject.name = value;
                }
                else
                {
                    base.name = value;
                }
            }
        }

        public T GetComponent<T>()
        {
            return m_gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return m_gameObject.GetComponent(type);
        }

        public Component GetComponent(string type)
        {
            return m_gameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return m_gameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_gameObject.GetComponentInChildren<T>();
        }

        public T GetComponentInParent<T>()
        {
            return m_gameObject.GetComponentInParent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_gameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return m_gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public void GetComponentsInChildren<T>(List<T> results)
        {
            m_gameObject.GetComponentsInChildren<T>(false, results);
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            m_gameObject.GetComponentsInChildren<T>(includeInactive, results);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            m_gameObject.SendMessage(methodName, null, options);
        }

        // Called when the component becomes active in the hierarchy: Awake once, then OnEnable.
        internal virtual void Activate()
        {
            m_awoken = true;
        }

        // Called when the component leaves the active hierarchy (object deactivated or destroyed).
        internal virtual void Deactivate(bool destroying)
        {
        }

        // Called once when the component is destroyed.
        internal virtual void OnDestroyed()
        {
        }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;
        internal bool m_enableCalled;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value)
                {
                    return;
                }
                m_enabled = value;
                if (m_gameObject == null || !m_awoken || m_destroyed || !m_gameObject.activeInHierarchy)
                {
                    return;
                }
                if (value && !m_enableCalled)
                {
                    m_enableCalled = true;
                    CallOnEnable();
                }
                else if (!value && m_enableCalled)
                {
                    m_enableCalled = false;
                    CallOnDisable();
                }
            }
        }

        internal override void Activate()
        {
            base.Activate();
            if (m_enabled && !m_enableCalled && !m_destroyed && m_gameObject.activeInHierarchy)
            {
                m_enableCalled = true;
                CallOnEnable();
            }
        }

        internal override void Deactivate(bool destroying)
        {
            if (m_enableCalled)
            {
                m_enableCalled = false;
                CallOnDisable();
            }
        }

        internal virtual void CallOnEnable()
        {
        }

        internal virtual void CallOnDisable()
        {
        }
    }
}
