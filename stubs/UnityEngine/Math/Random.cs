// Stand-in for Unity's Random: a seeded pseudo-random source.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_Random = new System.Random();

        public static void InitState(int seed)
        {
            s_Random = new System.Random(seed);
        }

        public static float value
        {
            get { return (float)s_Random.NextDouble(); }
        }

        // Inclusive of both ends, as Unity's float Range.
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)s_Random.NextDouble();
        }

        // Max is exclusive, as Unity's int Range; an empty range returns min.
        public static int Range(int min, int max)
        {
            if (max <= min)
            {
                return min;
            }
            return s_Random.Next(min, max);
        }
    }
}
