// Stand-in for Unity's GameObject: components, active state, lookup by name/path, SendMessage by reflection.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }

    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        // A prefab template (from Resources or an AssetBundle): never part of the scene, runs no lifecycle.
        internal bool m_isTemplate;
        internal bool m_dontDestroyOnLoad;
        private Transform m_transform;

        /// <summary>
        /// This stub accepts any value, while Unity rejects a layer outside 0 to 31.
        /// </summary>
        public int layer;
        /// <summary>
        /// This stub accepts any string, while Unity throws when the tag is set to one that is not
        /// defined in the project.
        /// </summary>
        public string tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            m_isTemplate = PlayerLoop.s_buildingTemplate > 0;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            if (!m_isTemplate)
            {
                PlayerLoop.s_roots.Add(this);
            }
        }

        public Transform transform
        {
            get { return m_transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get { return !m_isTemplate && ActiveInTree; }
        }

        public bool active
        {
            get { return activeInHierarchy; }
        }

        // Active flags of this object and its parents, whether or not it is in the scene.
        internal bool ActiveInTree
        {
            get
            {
                for (Transform t = m_transform; t != null; t = t.m_parent)
                {
                    if (!t.m_gameObject.m_activeSelf)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            m_activeSelf = value;
            bool isActive = activeInHierarchy;
            if (wasActive && !isActive)
            {
                PlayerLoop.DeactivateTree(this, false);
            }
            else if (!wasActive && isActive)
            {
                PlayerLoop.ActivateTree(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            foreach (object attr in componentType.GetCustomAttributes(true))
            {
                if (attr.GetType().Name != "RequireComponent")
                {
                    continue;
                }
                foreach (FieldInfo f in attr.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    Type required = f.GetValue(attr) as Type;
                    if (required != null && GetComponent(required) == null)
                    {
                        AddComponent(required);
                    }
                }
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_gameObject = this;
            m_components.Add(c);
            if (PlayerLoop.s_buildingScene > 0)
            {
                // Objects of a scene come from its file: their serialized fields are filled as Unity loads them.
                Cloner.FillSerializedDefaults(c);
            }
            if (!m_isTemplate && activeInHierarchy)
            {
                PlayerLoop.ActivateComponent(c);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        // The first component whose class has that name.
        public Component GetComponent(string type)
        {
            foreach (Component c in m_components)
            {
                if (c.GetType().Name == type)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_components)
            {
                if (c is T)
                {
                    list.Add((T)(object)c);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            List<T> list = new List<T>();
            GetComponentsInChildren<T>(false, list);
            return list.Count > 0 ? list[0] : default(T);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_transform; t != null; t = t.m_parent)
            {
                if (!t.m_gameObject.ActiveInTree)
                {
                    continue;
                }
                T c = t.m_gameObject.GetComponent<T>();
                if (c != null)
                {
                    return c;
                }
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            GetComponentsInChildren<T>(includeInactive, list);
            return list.ToArray();
        }

        public void GetComponentsInChildren<T>(List<T> results)
        {
            GetComponentsInChildren<T>(false, results);
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            if (!includeInactive && !ActiveInTree)
            {
                return;
            }
            CollectInChildren<T>(m_transform, includeInactive, results);
        }

        private static void CollectInChildren<T>(Transform t, bool includeInactive, List<T> results)
        {
            foreach (Component c in t.m_gameObject.m_components)
            {
                if (c is T)
                {
                    results.Add((T)(object)c);
                }
            }
            foreach (Transform child in t.m_children)
            {
                if (includeInactive || child.m_gameObject.m_activeSelf)
                {
                    CollectInChildren<T>(child, includeInactive, results);
                }
            }
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            bool rooted = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in AllSceneObjects())
            {
                if (go.activeInHierarchy && MatchesPath(go.m_transform, parts, rooted))
                {
                    return go;
                }
            }
            return null;
        }

        private static bool MatchesPath(Transform t, string[] parts, bool rooted)
        {
            for (int i = parts.Length - 1; i >= 0; i--)
            {
                if (t == null || t.m_gameObject.name != parts[i])
                {
                    return false;
                }
                t = t.m_parent;
            }
            return !rooted || t == null;
        }

        // Every scene object, roots first and then depth first, in creation order.
        internal static List<GameObject> AllSceneObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject root in PlayerLoop.s_roots.ToArray())
            {
                if (!root.m_destroyed)
                {
                    root.m_transform.CollectTree(list);
                }
            }
            return list;
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (Component c in m_components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && !mb.m_destroyed && PlayerLoop.CallMessage(mb, methodName, value))
                    {
                        received = true;
                    }
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }
}
