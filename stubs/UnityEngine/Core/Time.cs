// Stand-in for the Unity engine: Time on a simulated clock, 1/60 s a frame (plain working replacement, not the engine).
namespace UnityEngine
{
    public static class Time
    {
        internal const float FrameSeconds = 1f / 60f;
        private static float s_TimeScale = 1f;

        public static float time { get { return (float)Engine.time; } }

        public static float deltaTime { get { return FrameSeconds * s_TimeScale; } }

        public static float unscaledDeltaTime { get { return FrameSeconds; } }

        public static float fixedDeltaTime { get { return FrameSeconds; } }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }

        internal static void Reset()
        {
            s_TimeScale = 1f;
        }
    }
}
