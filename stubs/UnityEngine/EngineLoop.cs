// Stand-in for the Unity engine's player loop, driven by the host program (this stand-in's one addition to the Unity API).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The player loop, driven by the host. One Frame() = for every active and enabled MonoBehaviour of
    /// the scene: Start (once, before its first Update), Update, then the Invoke/InvokeRepeating timers
    /// that are due and the coroutine steps, LateUpdate, OnGUI; then the pending Destroys are carried
    /// out, then a pending Application.LoadLevel, then time advances by a fixed 1/30 s (times timeScale).
    /// Messages are found by name whatever their access; an exception thrown by one is logged as an
    /// error with its stack and the loop goes on. Objects created with new GameObject, AddComponent or
    /// Instantiate are in the scene (Awake/OnEnable run at once when active); Destroy and LoadLevel
    /// called between frames take effect at the end of the next frame and at once, respectively.
    /// </summary>
    public static class EngineLoop
    {
        internal const float FrameTime = 1f / 30f;

        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<Object> s_pendingDestroy = new List<Object>();
        internal static readonly List<(Object obj, double due)> s_delayedDestroy = new List<(Object, double)>();
        static readonly List<Invocation> s_invokes = new List<Invocation>();
        static readonly Dictionary<int, Action> s_levels = new Dictionary<int, Action>();
        internal static int s_buildingAsset;    // > 0 while Resources builds a prefab asset
        internal static double s_time, s_realtime;
        internal static int s_frame, s_loadedLevel;
        static bool s_inFrame;
        static int? s_pendingLevel;

        sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float rate;      // < 0: once
            public bool cancelled;
        }

        /// <summary>What Application.LoadLevel(index) builds (the level's root objects).</summary>
        public static void RegisterLevel(int index, Action build) => s_levels[index] = build;

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            if (s_inFrame) throw new InvalidOperationException("EngineLoop.Frame called from inside a frame");
            s_inFrame = true;
            try
            {
                for (int i = 0; i < s_behaviours.Count; i++)
                {
                    var mb = s_behaviours[i];
                    if (Eligible(mb) && !mb.m_started) { mb.m_started = true; Send(mb, "Start"); }
                }
                int n = s_behaviours.Count;
                for (int i = 0; i < n; i++)
                {
                    var mb = s_behaviours[i];
                    if (!Eligible(mb)) continue;
                    if (!mb.m_started) { mb.m_started = true; Send(mb, "Start"); if (!Eligible(mb)) continue; }
                    Send(mb, "Update");
                }
                RunInvokes();
                RunCoroutines();
                for (int i = 0; i < s_behaviours.Count; i++) { var mb = s_behaviours[i]; if (mb.m_started && Eligible(mb)) Send(mb, "LateUpdate"); }
                for (int i = 0; i < s_behaviours.Count; i++) { var mb = s_behaviours[i]; if (mb.m_started && Eligible(mb)) Send(mb, "OnGUI"); }
                CarryOutDestroys();
                if (s_pendingLevel is int level) { s_pendingLevel = null; DoLoadLevel(level); }
                s_time += FrameTime * Time.timeScale;
                s_realtime += FrameTime;
                s_frame++;
            }
            finally { s_inFrame = false; }
        }

        /// <summary>Runs that many frames.</summary>
        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>Sends OnApplicationPause(paused) to every active behaviour, as the engine does when the app is paused or resumed.</summary>
        public static void Pause(bool paused)
        {
            foreach (var mb in s_behaviours.ToArray()) if (Eligible(mb)) SendWith(mb, "OnApplicationPause", paused, true);
        }

        // ---- lifecycle ----

        static bool Eligible(MonoBehaviour mb) => !mb.m_destroyed && mb.m_awoken && mb.m_enabled && mb.m_gameObject.activeInHierarchy;

        internal static void Register(MonoBehaviour mb) => s_behaviours.Add(mb);

        // Awake the first time, then OnEnable if enabled (the object is active).
        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.m_awoken) { mb.m_awoken = true; Send(mb, "Awake"); }
            if (mb.m_enabled && !mb.m_destroyed && mb.m_gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        // The subtree of go has become active.
        internal static void Activate(GameObject go)
        {
            if (!go.m_activeSelf || go.m_destroyed) return;
            foreach (var c in go.m_components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_destroyed && go.activeInHierarchy) Wake(mb);
            foreach (var child in go.m_transform.m_children.ToArray()) Activate(child.m_gameObject);
        }

        // The subtree of go has become inactive: OnDisable, and its coroutines stop.
        internal static void Deactivate(GameObject go) => Deactivate(go, true);

        static void Deactivate(GameObject go, bool root)
        {
            if ((!root && !go.m_activeSelf) || go.m_destroyed) return;
            foreach (var c in go.m_components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_destroyed)
                {
                    if (mb.m_awoken && mb.m_enabled) Send(mb, "OnDisable");
                    StopCoroutines(mb);
                }
            foreach (var child in go.m_transform.m_children.ToArray()) Deactivate(child.m_gameObject, false);
        }

        // A destroyed behaviour's timers and coroutines end.
        internal static void Forget(MonoBehaviour mb)
        {
            CancelInvoke(mb, null);
            StopCoroutines(mb);
        }

        static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (var co in s_coroutines) if (ReferenceEquals(co.m_owner, mb)) co.m_done = true;
        }

        static void CarryOutDestroys()
        {
            for (int i = s_delayedDestroy.Count - 1; i >= 0; i--)
                if (s_time + 1e-6 >= s_delayedDestroy[i].due) { Object.Destroy(s_delayedDestroy[i].obj); s_delayedDestroy.RemoveAt(i); }
            while (s_pendingDestroy.Count > 0)
            {
                var list = s_pendingDestroy.ToArray();
                s_pendingDestroy.Clear();
                foreach (var o in list) Object.DestroyNow(o);
            }
            s_objects.RemoveAll(o => o.m_destroyed);
            s_behaviours.RemoveAll(b => b.m_destroyed);
            s_invokes.RemoveAll(i => i.cancelled);
            s_coroutines.RemoveAll(c => c.m_done);
        }

        // ---- levels ----

        internal static void LoadLevel(int index)
        {
            if (s_inFrame) s_pendingLevel = index; else DoLoadLevel(index);
        }

        // Destroys every scene object (OnDisable/OnDestroy), then builds the level.
        static void DoLoadLevel(int index)
        {
            if (!s_levels.TryGetValue(index, out var build))
            {
                Debug.LogError("Level '" + index + "' couldn't be loaded because it has not been registered (EngineLoop.RegisterLevel).");
                return;
            }
            for (int round = 0; round < 10 && s_objects.Exists(o => !o.m_destroyed); round++)
                foreach (var go in s_objects.ToArray())
                    if (!go.m_destroyed && ReferenceEquals(go.m_transform.m_parent, null)) Object.DestroyNow(go);
            CarryOutDestroys();
            s_objects.Clear();
            s_behaviours.Clear();
            s_invokes.Clear();
            s_coroutines.Clear();
            s_delayedDestroy.Clear();
            s_loadedLevel = index;
            build();
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float rate) =>
            s_invokes.Add(new Invocation { owner = mb, method = method, due = s_time + time, rate = rate });

        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            foreach (var inv in s_invokes)
                if (ReferenceEquals(inv.owner, mb) && (method == null || inv.method == method)) inv.cancelled = true;
        }

        static void RunInvokes()
        {
            int n = s_invokes.Count;
            for (int i = 0; i < n; i++)
            {
                var inv = s_invokes[i];
                if (inv.cancelled) continue;
                if (inv.owner.m_destroyed) { inv.cancelled = true; continue; }
                if (s_time + 1e-6 < inv.due) continue;
                if (inv.rate < 0f) inv.cancelled = true; else inv.due += Math.Max(inv.rate, 1e-6f);
                if (!Send(inv.owner, inv.method))
                {
                    Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                    inv.cancelled = true;
                }
            }
        }

        // ---- coroutines ----

        static void RunCoroutines()
        {
            int n = s_coroutines.Count;
            for (int i = 0; i < n; i++)
            {
                var co = s_coroutines[i];
                if (co.m_done) continue;
                if (co.m_owner.m_destroyed || !co.m_owner.m_gameObject.activeInHierarchy) { co.m_done = true; continue; }
                if (co.m_waitFor != null || s_frame < co.m_resumeFrame) continue;
                Step(co);
            }
        }

        // Runs the routine to its next yield. A yielded Coroutine is waited for (the waiting one goes on as
        // soon as it ends); any other value waits one frame.
        internal static void Step(Coroutine co)
        {
            bool more;
            try { more = co.m_routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (more && co.m_routine.Current is Coroutine wait && !wait.m_done) { co.m_waitFor = wait; wait.m_waiter = co; return; }
            if (more) { co.m_resumeFrame = s_frame + 1; return; }
            co.m_done = true;
            var waiter = co.m_waiter;
            if (waiter == null || waiter.m_done) return;
            waiter.m_waitFor = null;
            if (!waiter.m_owner.m_destroyed && waiter.m_owner.m_gameObject.activeInHierarchy) Step(waiter);
        }

        // ---- messages ----

        static readonly Dictionary<(Type, string), (MethodInfo, MethodInfo)> s_methods = new Dictionary<(Type, string), (MethodInfo, MethodInfo)>();

        // The most derived method of that name with no parameter, and with one, whatever its access.
        static (MethodInfo none, MethodInfo one) Lookup(Type type, string name)
        {
            if (s_methods.TryGetValue((type, name), out var found)) return found;
            MethodInfo m0 = null, m1 = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int count = m.GetParameters().Length;
                    if (count == 0 && m0 == null) m0 = m;
                    else if (count == 1 && m1 == null) m1 = m;
                }
            return s_methods[(type, name)] = (m0, m1);
        }

        // Calls the parameterless message; false if the behaviour has none.
        internal static bool Send(MonoBehaviour mb, string name)
        {
            var m = Lookup(mb.GetType(), name).none;
            if (m == null) return false;
            Call(mb, m, null);
            return true;
        }

        // Calls the message with the value when it takes one parameter, else without; false if there is none.
        internal static bool SendWith(MonoBehaviour mb, string name, object value, bool hasValue)
        {
            var (m0, m1) = Lookup(mb.GetType(), name);
            if (m1 != null && (hasValue || m0 == null))
            {
                Type pt = m1.GetParameters()[0].ParameterType;
                Call(mb, m1, new[] { value ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) });
            }
            else if (m0 != null) Call(mb, m0, null);
            else return false;
            return true;
        }

        static void Call(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try { m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
        }

        // ---- types by name ----

        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        // A type by full name, else by short name, across the loaded assemblies.
        internal static Type FindType(string name)
        {
            if (s_types.TryGetValue(name, out var found)) return found;
            Type byName = null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (var t in types)
                {
                    if (t == null) continue;
                    if (t.FullName == name) return s_types[name] = t;
                    if (byName == null && t.Name == name) byName = t;
                }
            }
            if (byName != null) s_types[name] = byName;
            return byName;
        }
    }
}
