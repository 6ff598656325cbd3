// Stand-in for Unity's engine (vectors, colours, bounds, Mathf, Random, Time): the value types and
// maths helpers the scripts use.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y) : this(x, y, 0) { }

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        /// <summary>
        /// Prints the floats in full, whereas Unity's ToString rounds each part to a fixed number
        /// of decimals.
        /// </summary>
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Bounds
    {
        public Vector3 min, max;

        public Bounds(Vector3 center, Vector3 size)
        {
            min = new Vector3(center.x - size.x / 2, center.y - size.y / 2, center.z - size.z / 2);
            max = new Vector3(center.x + size.x / 2, center.y + size.y / 2, center.z + size.z / 2);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }

        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
    }

    // Seeded afresh by Engine.Reset, so a run plays the same way each time.
    public static class Random
    {
        static System.Random numbers = new System.Random(0);

        internal static void Reset() { numbers = new System.Random(0); }

        public static int Range(int min, int max) { return numbers.Next(min, max); }

        /// <summary>
        /// NextDouble is below 1, so max is never returned, whereas Unity's float Range can return
        /// max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)numbers.NextDouble() * (max - min); }
    }

    public static class Time
    {
        public static float deltaTime { get { return Engine.FrameTime; } }
    }
}
