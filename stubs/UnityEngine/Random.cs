// Stand-in for UnityEngine.Random (Unity isn't on this machine): random numbers from System.Random.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_rand = new System.Random();
        public static float value => (float)s_rand.NextDouble();
        public static float Range(float min, float max) => min + (float)s_rand.NextDouble() * (max - min);
        public static int Range(int min, int max) => max <= min ? min : s_rand.Next(min, max);
    }
}
