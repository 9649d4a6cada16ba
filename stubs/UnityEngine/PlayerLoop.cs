// Stand-in for the Unity player's frame loop: the host program drives it (Init, RegisterScene, LoadScene, RunFrame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        private sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due;
        }

        private sealed class SceneEntry
        {
            public string Name;
            public Action Builder;
        }

        internal static readonly List<GameObject> s_roots = new List<GameObject>();
        internal static int s_buildingTemplate;
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        private static readonly List<Object> s_destroyQueue = new List<Object>();
        private static readonly List<SceneEntry> s_scenes = new List<SceneEntry>();
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        private static int s_deferActivation;
        private static readonly List<GameObject> s_deferred = new List<GameObject>();
        private static string s_pendingScene;
        private static AsyncOperation s_pendingOperation;
        private static bool s_inFixedUpdate;
        internal static int s_buildingScene;

        public static float FrameStep = 1f / 30f;
        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static string DataFolder { get; private set; }

        public static void Init(string dataFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            // A new player run starts as a launched app does: an earlier run's objects (in the same
            // process), those kept across its scenes too, are gone, and its escaped exceptions are not its own.
            foreach (GameObject root in s_roots.ToArray())
            {
                DestroyNow(root);
            }
            Exceptions.Clear();
            Directory.CreateDirectory(DataFolder);
            Directory.CreateDirectory(Application.persistentDataPath);
            PlayerPrefs.Load();
        }

        internal static string EnsureDataFolder()
        {
            if (DataFolder == null)
            {
                Init(Directory.GetCurrentDirectory());
            }
            return DataFolder;
        }

        // Scenes get build indices in the order they are first registered; registering a name again replaces its builder.
        public static void RegisterScene(string name, Action builder)
        {
            SceneEntry entry = s_scenes.Find(s => s.Name == name);
            if (entry != null)
            {
                entry.Builder = builder;
                return;
            }
            s_scenes.Add(new SceneEntry { Name = name, Builder = builder });
        }

        internal static string SceneName(int index)
        {
            return index >= 0 && index < s_scenes.Count ? s_scenes[index].Name : null;
        }

        // Loads a scene at once (the host's first scene); the game's own loads happen at the end of a frame.
        public static void LoadScene(string name)
        {
            SceneEntry entry = s_scenes.Find(s => s.Name == name);
            if (entry == null)
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject root in s_roots.ToArray())
            {
                if (!root.m_dontDestroyOnLoad)
                {
                    DestroyNow(root);
                }
            }
            Application.s_loadedLevelName = name;
            BeginDeferActivation();
            s_buildingScene++;
            try
            {
                entry.Builder();
            }
            finally
            {
                s_buildingScene--;
                EndDeferActivation();
            }
        }

        internal static bool HasScene(string name)
        {
            return s_scenes.Exists(s => s.Name == name);
        }

        internal static void RequestLoad(string name, AsyncOperation operation)
        {
            s_pendingScene = name;
            s_pendingOperation = operation;
        }

        // One player frame: Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, end of frame.
        public static void RunFrame()
        {
            EnsureDataFolder();
            Time.Advance(FrameStep);
            RunStarts();
            // This loop runs as many fixed steps as Time.time has moved on, with no upper limit;
            // Unity caps one frame's fixed steps through Time.maximumDeltaTime.
            while (Time.s_fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                Time.s_fixedTime += Time.fixedDeltaTime;
                s_inFixedUpdate = true;
                try
                {
                    RunMessage("FixedUpdate");
                }
                finally
                {
                    s_inFixedUpdate = false;
                }
            }
            RunMessage("Update");
            RunInvokes();
            Coroutines.Resume(false);
            RunMessage("LateUpdate");
            if (s_pendingOperation != null && !s_pendingOperation.m_isDone)
            {
                s_pendingOperation.m_progress = 0.9f;
            }
            ProcessDestroys();
            Coroutines.Resume(true);
            ProcessDestroys();
            if (s_pendingScene != null && (s_pendingOperation == null || s_pendingOperation.allowSceneActivation))
            {
                string scene = s_pendingScene;
                AsyncOperation op = s_pendingOperation;
                s_pendingScene = null;
                s_pendingOperation = null;
                LoadScene(scene);
                if (op != null)
                {
                    op.m_progress = 1f;
                    op.m_isDone = true;
                }
            }
        }

        internal static bool InFixedUpdate
        {
            get { return s_inFixedUpdate; }
        }

        // Calls OnApplicationQuit and saves PlayerPrefs; the host calls this when it stops.
        public static void Shutdown()
        {
            // No object is destroyed here, so behaviours get OnApplicationQuit but never OnDisable
            // or OnDestroy at shutdown, unlike Unity, which sends both after OnApplicationQuit
            // when the app quits.
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (!mb.m_destroyed)
                {
                    CallMessage(mb, "OnApplicationQuit", null);
                }
            }
            PlayerPrefs.Save();
        }

        // The app goes to the background, as the Unity player tells the behaviours of active objects:
        // OnApplicationPause(true) and OnApplicationFocus(false); and back after the seconds away (the
        // player's clock moves on by them): OnApplicationFocus(true) and OnApplicationPause(false).
        public static void Background(bool away, float seconds)
        {
            if (away)
            {
                SendToActive("OnApplicationPause", true);
                SendToActive("OnApplicationFocus", false);
                return;
            }
            Time.AwayFor(seconds);
            SendToActive("OnApplicationFocus", true);
            SendToActive("OnApplicationPause", false);
        }

        private static void SendToActive(string message, bool value)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (!mb.m_destroyed && mb.gameObject.activeInHierarchy)
                {
                    CallMessage(mb, message, value);
                }
            }
        }

        private static void RunStarts()
        {
            bool again = true;
            while (again)
            {
                again = false;
                foreach (MonoBehaviour mb in s_behaviours.ToArray())
                {
                    if (mb.m_started || mb.m_destroyed || !mb.m_enabled || !mb.gameObject.activeInHierarchy)
                    {
                        continue;
                    }
                    mb.m_started = true;
                    again = true;
                    MethodInfo start = FindMethod(mb.GetType(), "Start");
                    if (start == null)
                    {
                        continue;
                    }
                    object result = Call(mb, start, null);
                    if (result is IEnumerator && !mb.m_destroyed)
                    {
                        Coroutines.Start(mb, (IEnumerator)result);
                    }
                }
            }
        }

        private static void RunMessage(string message)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_started && !mb.m_destroyed && mb.m_enabled && mb.gameObject.activeInHierarchy)
                {
                    MethodInfo m = FindMethod(mb.GetType(), message);
                    if (m != null)
                    {
                        Call(mb, m, null);
                    }
                }
            }
        }

        internal static void Register(MonoBehaviour mb)
        {
            s_behaviours.Add(mb);
        }

        internal static void CallLifecycle(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMethod(mb.GetType(), message);
            if (m != null)
            {
                Call(mb, m, null);
            }
        }

        // Calls a method by name as SendMessage does; false when the behaviour has no such method.
        internal static bool CallMessage(MonoBehaviour mb, string methodName, object value)
        {
            MethodInfo m = FindMethod(mb.GetType(), methodName);
            if (m == null)
            {
                return false;
            }
            ParameterInfo[] ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new object[] { value };
            Call(mb, m, args);
            return true;
        }

        private static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                ReportException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                ReportException(e);
            }
            return null;
        }

        // Exceptions from game code are logged and kept, and the frame goes on as in Unity.
        internal static void ReportException(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        // The most derived method of that name (any visibility), preferring no parameters, else one.
        private static MethodInfo FindMethod(Type type, string name)
        {
            Dictionary<string, MethodInfo> table;
            if (!s_methods.TryGetValue(type, out table))
            {
                table = new Dictionary<string, MethodInfo>();
                s_methods[type] = table;
            }
            MethodInfo found;
            if (table.TryGetValue(name, out found))
            {
                return found;
            }
            found = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                MethodInfo oneArg = null;
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition)
                    {
                        continue;
                    }
                    int count = m.GetParameters().Length;
                    if (count == 0)
                    {
                        found = m;
                        break;
                    }
                    if (count == 1 && oneArg == null)
                    {
                        oneArg = m;
                    }
                }
                if (found == null)
                {
                    found = oneArg;
                }
            }
            table[name] = found;
            return found;
        }

        internal static void ActivateComponent(Component c)
        {
            if (s_deferActivation > 0)
            {
                if (!s_deferred.Contains(c.gameObject))
                {
                    s_deferred.Add(c.gameObject);
                }
                return;
            }
            c.Activate();
        }

        // Awake/OnEnable for every component of an object tree that is active in the scene.
        internal static void ActivateTree(GameObject go)
        {
            if (s_deferActivation > 0)
            {
                if (!s_deferred.Contains(go))
                {
                    s_deferred.Add(go);
                }
                return;
            }
            List<GameObject> list = new List<GameObject>();
            go.transform.CollectTree(list);
            foreach (GameObject g in list)
            {
                foreach (Component c in g.m_components.ToArray())
                {
                    if (!c.m_destroyed && g.activeInHierarchy)
                    {
                        c.Activate();
                    }
                }
            }
        }

        internal static void DeactivateTree(GameObject go, bool destroying)
        {
            List<GameObject> list = new List<GameObject>();
            go.transform.CollectTree(list);
            foreach (GameObject g in list)
            {
                foreach (Component c in g.m_components.ToArray())
                {
                    if (c.m_awoken && !c.m_destroyed)
                    {
                        c.Deactivate(destroying);
                    }
                }
            }
        }

        // While deferred, new components wait; at the end all of them get Awake/OnEnable, object by object.
        internal static void BeginDeferActivation()
        {
            s_deferActivation++;
        }

        internal static void EndDeferActivation()
        {
            s_deferActivation--;
            if (s_deferActivation > 0)
            {
                return;
            }
            GameObject[] pending = s_deferred.ToArray();
            s_deferred.Clear();
            foreach (GameObject go in pending)
            {
                if (!go.m_destroyed && go.activeInHierarchy)
                {
                    ActivateTree(go);
                }
            }
        }

        internal static void QueueDestroy(Object obj)
        {
            if (!obj.m_destroyQueued)
            {
                obj.m_destroyQueued = true;
                s_destroyQueue.Add(obj);
            }
        }

        private static void ProcessDestroys()
        {
            while (s_destroyQueue.Count > 0)
            {
                Object[] batch = s_destroyQueue.ToArray();
                s_destroyQueue.Clear();
                foreach (Object obj in batch)
                {
                    if (!obj.m_destroyed)
                    {
                        DestroyNow(obj);
                    }
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    DeactivateTree(go, true);
                }
                Transform t = go.transform;
                if (t.m_parent != null)
                {
                    t.m_parent.m_children.Remove(t);
                    t.m_parent = null;
                }
                else
                {
                    s_roots.Remove(go);
                }
                List<GameObject> list = new List<GameObject>();
                t.CollectTree(list);
                foreach (GameObject g in list)
                {
                    foreach (Component c in g.m_components.ToArray())
                    {
                        DestroyComponent(c);
                    }
                    g.m_destroyed = true;
                }
                return;
            }
            Component comp = obj as Component;
            if (comp != null)
            {
                if (comp is Transform)
                {
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    return;
                }
                if (comp.m_awoken && comp.gameObject.activeInHierarchy)
                {
                    comp.Deactivate(true);
                }
                DestroyComponent(comp);
                comp.gameObject.m_components.Remove(comp);
                return;
            }
            obj.m_destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            if (c.m_destroyed)
            {
                return;
            }
            c.m_destroyed = true;
            c.OnDestroyed();
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                s_behaviours.Remove(mb);
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            s_invokes.Add(new InvokeEntry { Owner = owner, Method = method, Due = Time.time + time });
        }

        internal static void CancelInvokes(MonoBehaviour owner)
        {
            s_invokes.RemoveAll(e => ReferenceEquals(e.Owner, owner));
        }

        internal static void CancelInvokes(MonoBehaviour owner, string method)
        {
            s_invokes.RemoveAll(e => ReferenceEquals(e.Owner, owner) && e.Method == method);
        }

        internal static bool IsInvoking(MonoBehaviour owner)
        {
            return s_invokes.Exists(e => ReferenceEquals(e.Owner, owner));
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry e in s_invokes.ToArray())
            {
                if (!s_invokes.Contains(e) || Time.time < e.Due)
                {
                    continue;
                }
                if (e.Owner.m_destroyed)
                {
                    s_invokes.Remove(e);
                    continue;
                }
                s_invokes.Remove(e);
                if (!CallMessage(e.Owner, e.Method, null))
                {
                    Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
                }
            }
        }
    }
}
