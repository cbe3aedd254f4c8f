// Stand-in for the Unity engine's maths, which is not rebuilt: vectors, rotations, damping, random
// numbers and the frame's time step, with the members the scripts and the stand-in use.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2 (float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        // Degrees, turned about z first, then x, then y.
        public static Quaternion Euler (float x, float y, float z) { return Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z); }

        static Quaternion Turn (float ax, float ay, float az, float degrees)
        {
            float s = (float)Math.Sin(degrees * Math.PI / 360);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(degrees * Math.PI / 360));
        }

        internal static Quaternion Inverse (Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

        public static Quaternion operator * (Quaternion a, Quaternion b)
        {
            return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                                  a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                                  a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                                  a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        // v + w t + u x t, where u is (x, y, z) and t is 2 (u x v).
        public static Vector3 operator * (Quaternion q, Vector3 v)
        {
            float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
            return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
        }
    }

    public static class Mathf
    {
        // One frame of a critically damped spring toward target: offset (c1 + c2 t) e^(-wt) with
        // w = 2 / smoothTime, so it settles on the target without overshooting; the speed is kept in
        // currentVelocity for the next frame.
        public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime)
        {
            double w = 2 / smoothTime, t = Time.deltaTime, c1 = current - target, c2 = currentVelocity + w * c1, decay = Math.Exp(-w * t);
            currentVelocity = (float)((c2 - w * (c1 + c2 * t)) * decay);
            return (float)(target + (c1 + c2 * t) * decay);
        }

        public static float Clamp01 (float value) { return Math.Clamp(value, 0f, 1f); }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState (int seed) { generator = new System.Random(seed); }
        public static int Range (int min, int max) { return generator.Next(min, max); }
        public static float Range (float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
    }

    public static class Time
    {
        public static float deltaTime { get { return 1f / 60; } }
    }
}
