// Stand-in for the Unity engine: ParticleSystem, which keeps its colour, gravity and play state and emits nothing (plain working replacement, not the engine).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        // Playing from the start, as a system that plays on awake.
        private bool m_Playing = true;

        public Color startColor { get; set; } = Color.white;
        public float gravityModifier { get; set; }

        public bool isPlaying { get { return m_Playing; } }
        public bool isStopped { get { return !m_Playing; } }

        public void Play()
        {
            m_Playing = true;
        }

        public void Stop()
        {
            m_Playing = false;
        }
    }
}
