// Stand-in for Unity's Time: the player loop advances it by a fixed step each frame.
namespace UnityEngine
{
    public static class Time
    {
        private static float s_deltaTime;
        private static float s_time;
        private static float s_realtime;
        private static int s_frameCount;
        internal static float s_fixedTime;

        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;

        public static float deltaTime
        {
            get { return PlayerLoop.InFixedUpdate ? fixedDeltaTime : s_deltaTime; }
        }

        public static float time
        {
            get { return PlayerLoop.InFixedUpdate ? s_fixedTime : s_time; }
        }

        public static int frameCount
        {
            get { return s_frameCount; }
        }

        // Unscaled time of the player's clock, which moves by the host's frame step.
        public static float realtimeSinceStartup
        {
            get { return s_realtime; }
        }

        // The app's time in the background: the player's clock moves on, its frames do not.
        internal static void AwayFor(float seconds)
        {
            s_realtime += seconds;
        }

        internal static void Advance(float step)
        {
            s_frameCount++;
            s_realtime += step;
            s_deltaTime = step * timeScale;
            s_time += s_deltaTime;
        }
    }
}
