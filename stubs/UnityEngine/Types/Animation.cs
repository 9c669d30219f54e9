// Stand-in for the Unity engine: Animation, which keeps what it was told to play for the clip's length on the simulated clock and moves nothing (plain working replacement, not the engine).
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        private string m_Playing;
        private float m_EndTime;

        public AnimationClip clip { get; set; }

        public bool isPlaying { get { return m_Playing != null && Time.time < m_EndTime; } }

        public bool Play()
        {
            return Play(clip != null ? clip.name ?? string.Empty : string.Empty);
        }

        // Lasts as long as the named clip (one second when the clip isn't known).
        public bool Play(string animation)
        {
            AnimationClip known = clip != null && clip.name == animation ? clip : null;
            m_Playing = animation;
            m_EndTime = Time.time + (known != null ? known.length : 1f);
            return true;
        }

        public void Stop()
        {
            m_Playing = null;
        }

        public void Stop(string name)
        {
            if (m_Playing == name)
            {
                m_Playing = null;
            }
        }
    }
}
