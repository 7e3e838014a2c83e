// Stand-in for UnityEngine's Camera (Unity 4.x API), written from the game's callers.
namespace UnityEngine
{
    // An orthographic projection from the camera's transform, orthographicSize, rect and the screen size.
    public class Camera : Behaviour
    {
        const float NearClip = 0.3f;

        public float depth { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (var go in EngineLoop.s_objects)
                {
                    if (go.m_destroyed || go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    var cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        float PixelWidth => rect.width * Screen.width;
        float PixelHeight => rect.height * Screen.height;
        float HalfWidth => orthographicSize * (PixelHeight > 0f ? PixelWidth / PixelHeight : 1f);

        // Camera space: x right, y up, z along the view direction (distance in front of the camera).
        Vector3 ToCamera(Vector3 world) => Quaternion.Inverse(transform.rotation) * (world - transform.position);
        Vector3 FromCamera(Vector3 local) => transform.position + transform.rotation * local;

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 c = ToCamera(position);
            return new Vector3(c.x / (2f * HalfWidth) + 0.5f, c.y / (2f * orthographicSize) + 0.5f, c.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(rect.x * Screen.width + v.x * PixelWidth, rect.y * Screen.height + v.y * PixelHeight, v.z);
        }

        // position.z is the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float vx = PixelWidth > 0f ? (position.x - rect.x * Screen.width) / PixelWidth : 0.5f;
            float vy = PixelHeight > 0f ? (position.y - rect.y * Screen.height) / PixelHeight : 0.5f;
            return FromCamera(new Vector3((vx - 0.5f) * 2f * HalfWidth, (vy - 0.5f) * 2f * orthographicSize, position.z));
        }

        // From the near plane along the view direction.
        public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, NearClip)), transform.forward);
    }
}
