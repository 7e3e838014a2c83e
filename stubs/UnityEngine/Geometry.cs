// Stand-in for UnityEngine's Rect, Ray, Bounds, RaycastHit and Plane (Unity 4.x API), written from the game's callers.
namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public override string ToString() => string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
    }

    // A half-line: origin and a unit direction.
    public struct Ray
    {
        internal Vector3 origin, direction;

        internal Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.Normalized(); }

        internal Vector3 GetPoint(float distance) => origin + direction * distance;
        public override string ToString() => string.Format("Origin: {0}, Dir: {1}", origin, direction);
    }

    // An axis-aligned box given by its centre and full size.
    public struct Bounds
    {
        Vector3 center, extents;

        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }

        public Vector3 size => extents * 2f;

        public override string ToString() => string.Format("Center: {0}, Extents: {1}", center, extents);
    }

    public struct RaycastHit
    {
        internal Collider collider;

        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
    }

    public struct Plane
    {
        Vector3 normal;
        float distance;

        public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.Normalized(); distance = -Vector3.Dot(normal, inPoint); }

        // Signed distance: positive on the side the normal points to.
        public float GetDistanceToPoint(Vector3 point) => Vector3.Dot(normal, point) + distance;
    }
}
