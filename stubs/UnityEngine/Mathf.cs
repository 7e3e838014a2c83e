// Stand-in for UnityEngine's Mathf and Random (Unity 4.x API), written from the game's callers.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Abs(float f) => Math.Abs(f);
        public static int Abs(int v) => Math.Abs(v);
        public static int CeilToInt(float f) => (int)Math.Ceiling(f);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Max(float a, float b) => a > b ? a : b;
        public static int Max(int a, int b) => a > b ? a : b;
        public static float Min(float a, float b) => a < b ? a : b;
        public static int Min(int a, int b) => a < b ? a : b;
        public static float Pow(float f, float p) => (float)Math.Pow(f, p);
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
        public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
        public static float Clamp01(float v) => Clamp(v, 0f, 1f);
    }

    // One seeded generator (seed 0 at start, so that runs repeat); setting seed restarts the sequence.
    public static class Random
    {
        static int s_seed = 0;
        static System.Random s_rng = new System.Random(s_seed);

        public static int seed
        {
            get => s_seed;
            set { s_seed = value; s_rng = new System.Random(value); }
        }

        // A float in [min, max], both ends included.
        public static float Range(float min, float max) => min + (float)(s_rng.Next(0, 0x1000001) / (double)0x1000000) * (max - min);

        // An int in [min, max), max excluded; min when the range is empty.
        public static int Range(int min, int max) => max > min ? s_rng.Next(min, max) : min;

        // A point on the sphere of radius 1, uniformly distributed.
        public static Vector3 onUnitSphere
        {
            get
            {
                double z = s_rng.NextDouble() * 2.0 - 1.0, t = s_rng.NextDouble() * 2.0 * Math.PI, r = Math.Sqrt(1.0 - z * z);
                return new Vector3((float)(r * Math.Cos(t)), (float)(r * Math.Sin(t)), (float)z);
            }
        }
    }
}
