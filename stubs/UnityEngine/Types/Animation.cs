// Stand-in for the Unity engine: Animation, which keeps what it was told to play for the clip's length on the simulated clock and moves nothing (plain working replacement, not the engine).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        private string m_Playing;
        private float m_EndTime;

        public AnimationClip clip { get; set; }

        public bool isPlaying { get { return m_Playing != null && Time.time < m_EndTime; } }

        public bool IsPlaying(string name)
        {
            return isPlaying && m_Playing == name;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            clips[newName] = clip;
        }

        public bool Play()
        {
            return Play(clip != null ? clip.name ?? string.Empty : string.Empty);
        }

        // Lasts as long as the named clip (one second when the clip isn't known).
        public bool Play(string animation)
        {
            AnimationClip known;
            if (!clips.TryGetValue(animation, out known) && clip != null && clip.name == animation)
            {
                known = clip;
            }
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
