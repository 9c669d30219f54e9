// Stand-in for the Unity engine: Random, on a generator the host resets (plain working replacement, not the engine).
namespace UnityEngine
{
    public static class Random
    {
        internal static System.Random generator = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return minInclusive >= maxExclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
        }

        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
        }
    }
}
