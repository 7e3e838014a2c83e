// Stand-in for UnityEngine's GameObject (Unity 4.x API), written from the game's callers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly Transform m_transform;
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal readonly bool m_isAsset;   // a loaded prefab: not in the scene, its components get no messages

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, EngineLoop.s_buildingAsset > 0) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            m_isAsset = asset;
            m_transform = new Transform { m_gameObject = this };
            m_components.Add(m_transform);
            if (!asset) EngineLoop.s_objects.Add(this);
        }

        public Transform transform => m_transform;
        public GameObject gameObject => this;
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, which rejects a tag that is
        /// not defined in the tag manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => m_activeSelf;
        /// <summary>
        /// activeInHierarchy is internal in this stub, unlike Unity 4, whose GameObject exposes it
        /// publicly.
        /// </summary>
        internal bool activeInHierarchy => m_activeSelf && (ReferenceEquals(m_transform.m_parent, null) || m_transform.m_parent.m_gameObject.activeInHierarchy);

        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();
        public Animation animation => GetComponent<Animation>();

        // Activating runs Awake (first time) and OnEnable on the subtree that becomes active; deactivating runs OnDisable.
        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            bool was = activeInHierarchy;
            m_activeSelf = value;
            bool now = activeInHierarchy;
            if (m_isAsset || was == now) return;
            if (now) EngineLoop.Activate(this); else EngineLoop.Deactivate(this);
        }

        // A name, or a path "a/b" ("/a/b" starts at a root object), among the active objects of the scene.
        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            string rest = string.Join("/", parts.Skip(1));
            foreach (var go in EngineLoop.s_objects)
            {
                if (go.m_destroyed || go.name != parts[0] || (rooted && !ReferenceEquals(go.m_transform.m_parent, null))) continue;
                Transform t = rest.Length == 0 ? go.m_transform : go.m_transform.Find(rest);
                if (t != null && t.m_gameObject.activeInHierarchy) return t.m_gameObject;
            }
            return null;
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(string className)
        {
            Type t = EngineLoop.FindType(className);
            if (t == null || !typeof(Component).IsAssignableFrom(t))
            {
                Debug.LogError("AddComponent: class '" + className + "' not found or not a Component");
                return null;
            }
            return AddComponent(t);
        }

        // Adds the [RequireComponent] types first; on an active scene object Awake then OnEnable run at once.
        internal Component AddComponent(Type type)
        {
            if (type.IsAbstract || type == typeof(Transform))
            {
                Debug.LogError("AddComponent: cannot add a component of type " + type.Name + " to '" + name + "'");
                return null;
            }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (req.m_type != null && GetComponent(req.m_type) == null) AddComponent(req.m_type);
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is MonoBehaviour mb && !m_isAsset)
            {
                EngineLoop.Register(mb);
                if (activeInHierarchy) EngineLoop.Wake(mb);
            }
            return c;
        }

        internal Component GetComponent(Type type)
        {
            foreach (var c in m_components) if (type.IsInstanceOfType(c) && !c.m_destroyed) return c;
            return null;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public T[] GetComponents<T>() where T : Component => m_components.OfType<T>().Where(c => !c.m_destroyed).ToArray();

        // Depth first, self included, active objects only (Unity 4).
        public T GetComponentInChildren<T>() where T : Component => (T)GetComponentInChildren(typeof(T));

        internal Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy) return null;
            var c = GetComponent(type);
            if (c != null) return c;
            foreach (var child in m_transform.m_children)
            {
                c = child.m_gameObject.GetComponentInChildren(type);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() where T : Component => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            var list = new List<T>();
            CollectComponents(list, includeInactive);
            return list.ToArray();
        }

        void CollectComponents<T>(List<T> list, bool includeInactive) where T : Component
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var c in m_components) if (c is T t && !c.m_destroyed) list.Add(t);
            foreach (var child in m_transform.m_children) child.m_gameObject.CollectComponents(list, includeInactive);
        }

        internal void CollectSubtree(List<GameObject> list)
        {
            list.Add(this);
            foreach (var child in m_transform.m_children) child.m_gameObject.CollectSubtree(list);
        }
    }
}
