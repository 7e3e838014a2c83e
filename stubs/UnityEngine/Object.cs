// Stand-in for UnityEngine's Object (Unity 4.x API), written from the game's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        string m_name = "";
        internal bool m_destroyed;          // destruction carried out: compares == null from now on
        internal bool m_destroyPending;     // Destroy called, carried out at the end of the frame

        internal static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.m_destroyed;

        // A component's name is its GameObject's name, as in Unity.
        public string name
        {
            get => this is Component c && !ReferenceEquals(c.m_gameObject, null) ? c.m_gameObject.m_name : m_name;
            set { if (this is Component c && !ReferenceEquals(c.m_gameObject, null)) c.m_gameObject.m_name = value; else m_name = value; }
        }

        // A destroyed object equals null, like Unity's native-object check.
        public static bool operator ==(Object x, Object y)
        {
            bool xn = ReferenceEquals(x, null), yn = ReferenceEquals(y, null);
            if (xn && yn) return true;
            if (yn) return x.m_destroyed;
            if (xn) return y.m_destroyed;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object o) => Alive(o);

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object)) return false;
            return this == (Object)other;
        }
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name + " (" + GetType().FullName + ")";

        // ---- Destroy ----

        public static void Destroy(Object obj)
        {
            if (!Alive(obj) || obj.m_destroyPending) return;
            if (obj is Transform) { Debug.LogError("Can't destroy Transform component of '" + obj.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead."); return; }
            obj.m_destroyPending = true;
            EngineLoop.s_pendingDestroy.Add(obj);
        }

        // Destroyed at the end of the first frame that starts t seconds from now or later.
        public static void Destroy(Object obj, float t) => EngineLoop.s_delayedDestroy.Add((obj, EngineLoop.s_time + t));

        public static void DestroyImmediate(Object obj)
        {
            if (!Alive(obj)) return;
            if (obj is Transform) { Debug.LogError("Can't destroy Transform component of '" + obj.name + "'."); return; }
            DestroyNow(obj);
        }

        public static void DestroyObject(Object obj) => Destroy(obj);

        // Carries out a destruction: OnDisable then OnDestroy for the behaviours (a GameObject's whole
        // subtree), detaches the GameObject from its parent, and marks everything destroyed.
        internal static void DestroyNow(Object obj)
        {
            if (!Alive(obj)) return;
            if (obj is GameObject go)
            {
                var all = new List<GameObject>();
                go.CollectSubtree(all);
                if (go.activeInHierarchy && !go.m_isAsset)
                    foreach (var g in all)
                        if (g.activeInHierarchy)
                            foreach (var c in g.m_components.ToArray()) if (c is MonoBehaviour mb && mb.enabled && mb.m_awoken) EngineLoop.Send(mb, "OnDisable");
                foreach (var g in all)
                    foreach (var c in g.m_components.ToArray()) if (c is MonoBehaviour mb && mb.m_awoken && !go.m_isAsset) EngineLoop.Send(mb, "OnDestroy");
                var parent = go.m_transform.m_parent;
                if (!ReferenceEquals(parent, null)) parent.m_children.Remove(go.m_transform);
                go.m_transform.m_parent = null;
                foreach (var g in all)
                {
                    foreach (var c in g.m_components) { c.m_destroyed = true; if (c is MonoBehaviour mb) EngineLoop.Forget(mb); }
                    g.m_destroyed = true;
                }
            }
            else if (obj is Component comp)
            {
                var owner = comp.m_gameObject;
                if (comp is MonoBehaviour mb && !owner.m_isAsset)
                {
                    if (mb.enabled && mb.m_awoken && owner.activeInHierarchy) EngineLoop.Send(mb, "OnDisable");
                    if (mb.m_awoken) EngineLoop.Send(mb, "OnDestroy");
                    EngineLoop.Forget(mb);
                }
                owner.m_components.Remove(comp);
                comp.m_destroyed = true;
            }
            else obj.m_destroyed = true;
        }

        // ---- Instantiate ----

        public static Object Instantiate(Object original)
        {
            if (!Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is Component c) return Clone(c.m_gameObject, null, null).Item2[c] as Object;
            if (original is GameObject go) return Clone(go, null, null).Item1;
            var copy = (Object)original.MemberwiseClone();
            copy.m_destroyPending = false;
            copy.m_name = original.m_name + "(Clone)";
            if (copy is Material m) m.m_owner = null;
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (!Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is Component c) return Clone(c.m_gameObject, position, rotation).Item2[c] as Object;
            if (original is GameObject go) return Clone(go, position, rotation).Item1;
            return Instantiate(original);
        }

        // Copies a GameObject hierarchy into the scene: objects, transforms, components and their fields
        // (references into the copied hierarchy remapped), then runs Awake/OnEnable of the copies.
        static (GameObject, Dictionary<object, object>) Clone(GameObject original, Vector3? position, Quaternion? rotation)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component, Component)>();
            GameObject root = CloneNode(original, null, map, pairs);
            foreach (var (src, dst) in pairs) CopyFields(src, dst, map);
            root.m_name = original.m_name + "(Clone)";
            var t = root.m_transform;
            t.localPosition = position ?? original.m_transform.position;
            t.localRotation = rotation ?? original.m_transform.rotation;
            t.localScale = original.m_transform.localScale;
            if (root.activeInHierarchy) EngineLoop.Activate(root);
            return (root, map);
        }

        static GameObject CloneNode(GameObject src, Transform parent, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(src.m_name, false);
            go.m_activeSelf = src.m_activeSelf;
            go.layer = src.layer;
            go.tag = src.tag;
            map[src] = go;
            map[src.m_transform] = go.m_transform;
            go.m_transform.m_parent = parent;
            if (!ReferenceEquals(parent, null)) parent.m_children.Add(go.m_transform);
            var st = src.m_transform;
            go.m_transform.localPosition = st.localPosition;
            go.m_transform.localRotation = st.localRotation;
            go.m_transform.localScale = st.localScale;
            foreach (var c in src.m_components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_gameObject = go;
                go.m_components.Add(copy);
                if (copy is MonoBehaviour mb) EngineLoop.Register(mb);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (var child in st.m_children.ToArray()) CloneNode(child.m_gameObject, go.m_transform, map, pairs);
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

        // Instance fields declared below the engine's base classes (Object, Component, Behaviour, MonoBehaviour).
        static FieldInfo[] CopiedFields(Type type)
        {
            if (s_fields.TryGetValue(type, out var fields)) return fields;
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            return s_fields[type] = list.ToArray();
        }

        // Value fields, strings and engine-object references (remapped) are copied; arrays and lists get
        // a remapped copy. Other references (dictionaries, plain classes) are shared only through public
        // fields, which Unity serialises; a private one, or any delegate, keeps the copy's own initial
        // value, as in Unity, so that a copy never writes into its original's state.
        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            if (src is Behaviour b) ((Behaviour)dst).m_enabled = b.m_enabled;
            // Unlike Unity, which copies only serialised fields (public or marked SerializeField,
            // and not marked NonSerialized) and deep-copies Serializable plain classes, this stub
            // copies every instance field that is a value, a string, an engine object, an array or
            // a List, whether private or public, including auto-property backing fields. Any other
            // public reference, such as a Dictionary or a plain class, ends up shared by reference
            // between the original and the copy.
            foreach (var f in CopiedFields(src.GetType()))
            {
                Type ft = f.FieldType;
                bool copied = ft.IsValueType || ft == typeof(string) || typeof(Object).IsAssignableFrom(ft) || ft.IsArray || IsList(ft);
                if (!copied && (!f.IsPublic || typeof(Delegate).IsAssignableFrom(ft))) continue;
                object v = f.GetValue(src);
                if (v is Object o) f.SetValue(dst, map.TryGetValue(o, out var m) ? m : o);
                else if (v is Array arr && arr.Rank == 1)
                {
                    var copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                    for (int i = 0; i < arr.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
                    f.SetValue(dst, copy);
                }
                else if (v is IList list && IsList(v.GetType()))
                {
                    var copy = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var e in list) copy.Add(Remap(e, map));
                    f.SetValue(dst, copy);
                }
                else f.SetValue(dst, v);
            }
        }

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        static object Remap(object v, Dictionary<object, object> map) => v is Object o && map.TryGetValue(o, out var m) ? m : v;
    }
}
