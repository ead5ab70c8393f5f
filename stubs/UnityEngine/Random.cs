// Stand-in for the Unity engine: UnityEngine.Random, Unity's ranges over a seedable System.Random.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random rng = new System.Random();

        // Unity's own name: restarts the sequence from a seed, so runs repeat.
        public static void InitState(int seed) { rng = new System.Random(seed); }

        // A float in [0, 1], both ends included as Unity's are.
        static float Value() { return rng.NextInt64(0, (1L << 24) + 1) / (float)(1 << 24); }

        public static float Range(float min, float max) { return min + (max - min) * Value(); }

        // max is excluded; an empty range gives min.
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 p = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    if (p.sqrMagnitude <= 1f)
                        return p;
                }
            }
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                while (true)
                {
                    Vector2 p = new Vector2(Range(-1f, 1f), Range(-1f, 1f));
                    if (p.x * p.x + p.y * p.y <= 1f)
                        return p;
                }
            }
        }

        // A uniform rotation, built from three uniform numbers (Shoemake's method).
        public static Quaternion rotation
        {
            get
            {
                float u1 = Value(), u2 = Range(0f, 2f * Mathf.PI), u3 = Range(0f, 2f * Mathf.PI);
                float a = Mathf.Sqrt(1f - u1), b = Mathf.Sqrt(u1);
                return new Quaternion(a * Mathf.Sin(u2), a * System.MathF.Cos(u2), b * Mathf.Sin(u3), b * System.MathF.Cos(u3));
            }
        }
    }
}
