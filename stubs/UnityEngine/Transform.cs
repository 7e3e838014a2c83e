// Stand-in for UnityEngine's Transform (Unity 4.x API), written from the game's callers.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    // Local position/rotation/scale in a hierarchy, composed into world values through the parents.
    public class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();

        public Vector3 localPosition { get; set; } = Vector3.zero;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal Transform() { }

        // World point of a point given in this transform's space.
        internal Vector3 TransformPointInternal(Vector3 p)
        {
            Vector3 w = localPosition + localRotation * Vector3.Scale(localScale, p);
            return ReferenceEquals(m_parent, null) ? w : m_parent.TransformPointInternal(w);
        }

        internal Vector3 InverseTransformPointInternal(Vector3 w)
        {
            Vector3 p = ReferenceEquals(m_parent, null) ? w : m_parent.InverseTransformPointInternal(w);
            return Vector3.Unscale(Quaternion.Inverse(localRotation) * (p - localPosition), localScale);
        }

        public Vector3 position
        {
            get => ReferenceEquals(m_parent, null) ? localPosition : m_parent.TransformPointInternal(localPosition);
            set => localPosition = ReferenceEquals(m_parent, null) ? value : m_parent.InverseTransformPointInternal(value);
        }

        public Quaternion rotation
        {
            get => ReferenceEquals(m_parent, null) ? localRotation : Quaternion.Mul(m_parent.rotation, localRotation);
            set => localRotation = ReferenceEquals(m_parent, null) ? value : Quaternion.Mul(Quaternion.Inverse(m_parent.rotation), value);
        }

        public Vector3 eulerAngles
        {
            get => rotation.EulerAngles();
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 localEulerAngles
        {
            get => localRotation.EulerAngles();
            set => localRotation = Quaternion.Euler(value);
        }

        /// <summary>
        /// Multiplies the parents' scales component by component and ignores their rotation; Unity
        /// derives lossyScale from the world matrix, so the two differ under a rotated parent with
        /// non-uniform scale.
        /// </summary>
        public Vector3 lossyScale => ReferenceEquals(m_parent, null) ? localScale : Vector3.Scale(m_parent.lossyScale, localScale);

        public Vector3 forward => rotation * Vector3.Forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        // Reparenting keeps the world position, rotation and scale; the local values are recomputed.
        public Transform parent
        {
            get => m_parent;
            set
            {
                if (ReferenceEquals(value, null) ? ReferenceEquals(m_parent, null) : ReferenceEquals(value, m_parent)) return;
                for (Transform t = value; !ReferenceEquals(t, null); t = t.m_parent)
                    if (ReferenceEquals(t, this)) { Debug.LogError("Cannot make '" + name + "' a child of itself or of its own child."); return; }
                if (!ReferenceEquals(value, null) && value.m_destroyed) return;
                Vector3 pos = position, scale = lossyScale;
                Quaternion rot = rotation;
                bool wasActive = m_gameObject.activeInHierarchy;
                if (!ReferenceEquals(m_parent, null)) m_parent.m_children.Remove(this);
                m_parent = value;
                if (!ReferenceEquals(value, null)) value.m_children.Add(this);
                position = pos;
                rotation = rot;
                localScale = ReferenceEquals(value, null) ? scale : Vector3.Unscale(scale, value.lossyScale);
                bool isActive = m_gameObject.activeInHierarchy;
                if (wasActive != isActive && !m_gameObject.m_isAsset)
                {
                    if (isActive) EngineLoop.Activate(m_gameObject); else EngineLoop.Deactivate(m_gameObject);
                }
            }
        }

        public int childCount => m_children.Count;
        public int GetChildCount() => m_children.Count;

        public Transform GetChild(int index)
        {
            // Throws ArgumentOutOfRangeException here, where Unity throws UnityException with the
            // same message.
            if (index < 0 || index >= m_children.Count) throw new System.ArgumentOutOfRangeException(nameof(index), "Transform child out of bounds");
            return m_children[index];
        }

        // A child by name, or a descendant by path "a/b/c"; inactive children are found too.
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var c in t.m_children) if (!c.m_destroyed && c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public Transform FindChild(string name) => Find(name);

        // Rotation in the transform's own space.
        public void Rotate(Vector3 axis, float angle) => localRotation = Quaternion.Mul(localRotation, Quaternion.AngleAxis(angle, axis));
        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = Quaternion.Mul(localRotation, Quaternion.Euler(new Vector3(xAngle, yAngle, zAngle)));

        // Walks the live child list by index, as Unity's enumerator does.
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < m_children.Count; i++) yield return m_children[i];
        }
    }
}
