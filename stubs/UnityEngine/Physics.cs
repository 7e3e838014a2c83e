// Stand-in for UnityEngine's Collider, BoxCollider, Physics and LayerMask (Unity 4.x API), written from the game's callers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        bool m_enabled = true;

        public bool enabled { get => m_enabled; set => m_enabled = value; }

        // The hit of the ray within maxDistance; a disabled collider, or one on an inactive object, is not hit.
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            if (!m_enabled || !gameObject.activeInHierarchy || !Intersect(ray, out float distance) || distance > maxDistance) return false;
            hitInfo = new RaycastHit { collider = this, distance = distance, point = ray.GetPoint(distance) };
            return true;
        }

        internal virtual bool Intersect(Ray ray, out float distance) { distance = 0f; return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;

        // Slab test in the box's own space; the transform is affine, so the ray parameter is the world distance.
        internal override bool Intersect(Ray ray, out float distance)
        {
            distance = 0f;
            Transform t = transform;
            Vector3 o = t.InverseTransformPointInternal(ray.origin);
            Vector3 d = t.InverseTransformPointInternal(ray.origin + ray.direction) - o;
            Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-12f)
                {
                    if (o[i] < min[i] || o[i] > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                if (t1 > t2) (t1, t2) = (t2, t1);
                near = Math.Max(near, t1);
                far = Math.Min(far, t2);
                if (near > far || far < 0f) return false;
            }
            distance = near >= 0f ? near : 0f;
            return true;
        }
    }

    public static class Physics
    {
        // The nearest hit among the enabled colliders of active scene objects whose layer is in layerMask.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = default;
            bool found = false;
            foreach (var go in EngineLoop.s_objects.ToArray())
            {
                if (go.m_destroyed || !go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (var c in go.m_components)
                    if (c is Collider col && !col.m_destroyed && col.Raycast(ray, out var hit, distance) && (!found || hit.distance < hitInfo.distance))
                    {
                        hitInfo = hit;
                        found = true;
                    }
            }
            return found;
        }
    }

    public struct LayerMask
    {
        // Unity's built-in layers, then the game's own (Utility.LayerGrass / LayerBorder).
        static readonly Dictionary<string, int> s_layers = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 },
            { "Grass", 8 }, { "Border", 9 },
        };

        public static int NameToLayer(string layerName) => layerName != null && s_layers.TryGetValue(layerName, out int layer) ? layer : -1;
    }
}
