// Stand-in for UnityEngine's Quaternion (Unity 4.x API), written from the game's callers.
using System;

namespace UnityEngine
{
    public struct Quaternion
    {
        const double Deg = 180.0 / Math.PI, Rad = Math.PI / 180.0;

        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public float this[int i]
        {
            get => i == 0 ? x : i == 1 ? y : i == 2 ? z : i == 3 ? w : throw new IndexOutOfRangeException("Invalid Quaternion index!");
            set { if (i == 0) x = value; else if (i == 1) y = value; else if (i == 2) z = value; else if (i == 3) w = value; else throw new IndexOutOfRangeException("Invalid Quaternion index!"); }
        }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        // Unity's convention: degrees, applied z first, then x, then y (q = qy * qx * qz).
        public static Quaternion Euler(Vector3 e) => Mul(Mul(AngleAxis(e.y, Vector3.up), AngleAxis(e.x, Vector3.right)), AngleAxis(e.z, Vector3.Forward));

        // The rotation that turns direction from onto direction to (about their common normal).
        public static Quaternion FromToRotation(Vector3 from, Vector3 to)
        {
            Vector3 f = from.Normalized(), t = to.Normalized();
            if (f.sqrMagnitude == 0f || t.sqrMagnitude == 0f) return identity;
            float c = Vector3.Dot(f, t);
            if (c < -0.999999f)
            {
                Vector3 axis = Vector3.Cross(Vector3.right, f);
                if (axis.sqrMagnitude < 1e-6f) axis = Vector3.Cross(Vector3.up, f);
                return AngleAxis(180f, axis);
            }
            return AngleAxis(Vector3.Angle(f, t), Vector3.Cross(f, t));
        }

        // The rotation whose forward (z) axis looks along forward, with y as close to world up as possible.
        public static Quaternion LookRotation(Vector3 forward)
        {
            Vector3 f = forward.Normalized();
            if (f.sqrMagnitude == 0f) return identity;
            Vector3 r = Vector3.Cross(Vector3.up, f);
            r = r.sqrMagnitude < 1e-10f ? Vector3.right : r.Normalized();
            Vector3 u = Vector3.Cross(f, r);
            return FromAxes(r, u, f);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            float x2 = q.x * 2f, y2 = q.y * 2f, z2 = q.z * 2f;
            float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2, xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
            float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
            return new Vector3(
                (1f - (yy + zz)) * v.x + (xy - wz) * v.y + (xz + wy) * v.z,
                (xy + wz) * v.x + (1f - (xx + zz)) * v.y + (yz - wx) * v.z,
                (xz - wy) * v.x + (yz + wx) * v.y + (1f - (xx + yy)) * v.z);
        }

        /// <summary>
        /// Hamilton product a * b, which applies b first and then a. Unity exposes this product as
        /// the public operator *(Quaternion, Quaternion) and makes Inverse and AngleAxis public,
        /// while this stub keeps all three internal, so only the stub's own code can combine,
        /// invert or build rotations from an axis.
        /// </summary>
        internal static Quaternion Mul(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        internal static Quaternion Inverse(Quaternion q)
        {
            float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
            return n == 0f ? identity : new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
        }

        internal static Quaternion AngleAxis(float degrees, Vector3 axis)
        {
            Vector3 a = axis.Normalized();
            if (a.sqrMagnitude == 0f) return identity;
            double h = degrees * Rad * 0.5;
            float s = (float)Math.Sin(h);
            return new Quaternion(a.x * s, a.y * s, a.z * s, (float)Math.Cos(h));
        }

        // Quaternion from an orthonormal basis given as the rotated x, y and z axes (matrix columns).
        static Quaternion FromAxes(Vector3 r, Vector3 u, Vector3 f)
        {
            float m00 = r.x, m01 = u.x, m02 = f.x, m10 = r.y, m11 = u.y, m12 = f.y, m20 = r.z, m21 = u.z, m22 = f.z;
            float t = m00 + m11 + m22;
            if (t > 0f)
            {
                float s = (float)Math.Sqrt(t + 1f) * 2f;
                return new Quaternion((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, 0.25f * s);
            }
            if (m00 > m11 && m00 > m22)
            {
                float s = (float)Math.Sqrt(1f + m00 - m11 - m22) * 2f;
                return new Quaternion(0.25f * s, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s);
            }
            if (m11 > m22)
            {
                float s = (float)Math.Sqrt(1f + m11 - m00 - m22) * 2f;
                return new Quaternion((m01 + m10) / s, 0.25f * s, (m12 + m21) / s, (m02 - m20) / s);
            }
            float s2 = (float)Math.Sqrt(1f + m22 - m00 - m11) * 2f;
            return new Quaternion((m02 + m20) / s2, (m12 + m21) / s2, 0.25f * s2, (m10 - m01) / s2);
        }

        // Euler angles in degrees (0..360), the inverse of Euler for the z-x-y order.
        internal Vector3 EulerAngles()
        {
            float m02 = 2f * (x * z + w * y), m12 = 2f * (y * z - w * x), m22 = 1f - 2f * (x * x + y * y);
            float m10 = 2f * (x * y + w * z), m11 = 1f - 2f * (x * x + z * z), m00 = 1f - 2f * (y * y + z * z), m20 = 2f * (x * z - w * y);
            double ex = Math.Asin(Math.Clamp(-m12, -1f, 1f)), ey, ez;
            if (Math.Abs(m12) < 0.9999f) { ey = Math.Atan2(m02, m22); ez = Math.Atan2(m10, m11); }
            else { ey = Math.Atan2(-m20, m00); ez = 0.0; }
            return new Vector3(Wrap(ex * Deg), Wrap(ey * Deg), Wrap(ez * Deg));
        }

        static float Wrap(double a) { float f = (float)(a % 360.0); if (f < 0f) f += 360f; return f >= 360f ? 0f : f; }

        public override bool Equals(object o) => o is Quaternion q && x.Equals(q.x) && y.Equals(q.y) && z.Equals(q.z) && w.Equals(q.w);
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1);
        public override string ToString() => string.Format("({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
    }
}
