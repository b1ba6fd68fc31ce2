// Stand-in for UnityEngine.Random (Unity isn't on this machine): random numbers from System.Random.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_rand = new System.Random();

        public static void InitState(int seed) { s_rand = new System.Random(seed); }
        public static float value => (float)s_rand.NextDouble();
        public static float Range(float min, float max) => min + (float)s_rand.NextDouble() * (max - min);
        public static int Range(int min, int max) => max <= min ? min : s_rand.Next(min, max);
        public static Vector2 insideUnitCircle
        {
            get
            {
                float a = Range(0f, Mathf.PI * 2f), r = Mathf.Sqrt(value);
                return new Vector2(Mathf.Cos(a) * r, Mathf.Sin(a) * r);
            }
        }
        public static Vector3 insideUnitSphere => new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)).normalized * value;
    }
}
