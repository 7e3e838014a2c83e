// Stand-in for UnityEngine's Component, Behaviour, MonoBehaviour and Coroutine (Unity 4.x API), written from the game's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject => m_gameObject;
        public Transform transform => m_gameObject?.m_transform;
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();

        public T GetComponent<T>() where T : Component => m_gameObject.GetComponent<T>();
        public Component GetComponentInChildren(Type type) => m_gameObject.GetComponentInChildren(type);
        public T GetComponentInChildren<T>() where T : Component => m_gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() where T : Component => m_gameObject.GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component => m_gameObject.GetComponentsInChildren<T>(includeInactive);

        // Messages go to every enabled MonoBehaviour of an active object, by method name (any access, 0 or 1 parameter).
        public void SendMessage(string methodName, SendMessageOptions options) => Deliver(methodName, null, false, options, new[] { m_gameObject });

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) => Deliver(methodName, value, true, options, Upwards());
        public void SendMessageUpwards(string methodName, SendMessageOptions options) => Deliver(methodName, null, false, options, Upwards());

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            var all = new List<GameObject>();
            m_gameObject.CollectSubtree(all);
            Deliver(methodName, null, false, options, all);
        }

        IEnumerable<GameObject> Upwards()
        {
            for (Transform t = transform; !ReferenceEquals(t, null); t = t.m_parent) yield return t.m_gameObject;
        }

        static void Deliver(string methodName, object value, bool hasValue, SendMessageOptions options, IEnumerable<GameObject> targets)
        {
            bool received = false;
            foreach (var go in targets)
            {
                if (go.m_destroyed || !go.activeInHierarchy) continue;
                // Only enabled behaviours are called in this stub, unlike Unity, which also
                // delivers the message to disabled MonoBehaviours on an active object.
                foreach (var c in go.m_components.ToArray())
                    if (c is MonoBehaviour mb && mb.enabled && !mb.m_destroyed && EngineLoop.SendWith(mb, methodName, value, hasValue)) received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        // Enabling runs OnEnable (Awake first if needed) when the object is active; disabling runs OnDisable.
        public bool enabled
        {
            get => m_enabled;
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour mb && !ReferenceEquals(m_gameObject, null) && !m_gameObject.m_isAsset && m_gameObject.activeInHierarchy && !m_destroyed)
                {
                    if (!value) { if (mb.m_awoken) EngineLoop.Send(mb, "OnDisable"); }
                    else if (!mb.m_awoken) EngineLoop.Wake(mb);
                    else EngineLoop.Send(mb, "OnEnable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_started;

        public void Invoke(string methodName, float time) => EngineLoop.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineLoop.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => EngineLoop.CancelInvoke(this, null);
        public void CancelInvoke(string methodName) => EngineLoop.CancelInvoke(this, methodName);

        // Runs the routine at once up to its first yield; it then steps once per frame after Update.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
            if (m_gameObject.m_isAsset || !m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { m_routine = routine, m_owner = this };
            EngineLoop.s_coroutines.Add(co);
            // Any value the routine yields, other than an unfinished Coroutine, resumes it one
            // frame later in this stub, so timed yields such as WaitForSeconds do not wait their
            // time as they do in Unity.
            EngineLoop.Step(co);
            return co;
        }

        // Starts the IEnumerator method of that name (any access, no parameters).
        public Coroutine StartCoroutine(string methodName)
        {
            for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null && typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) return StartCoroutine((IEnumerator)m.Invoke(this, null));
            }
            Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
            return null;
        }

        public static void print(object message) => Debug.Log(message);
    }

    // A running coroutine; yielding one from another coroutine waits until it has finished.
    public sealed class Coroutine
    {
        internal IEnumerator m_routine;
        internal MonoBehaviour m_owner;
        internal Coroutine m_waitFor, m_waiter;
        internal int m_resumeFrame;
        internal bool m_done;

        internal Coroutine() { }
    }
}
