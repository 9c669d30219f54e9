// Stand-in for the Unity engine: AudioClip (samples kept in memory), AudioSource and AudioListener, which keep what they were told and play nothing (plain working replacement, not the engine).
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        private float[] m_Data = new float[0];
        private int m_Samples;
        private int m_Channels = 1;
        private int m_Frequency = 44100;

        // A silent clip with no samples (the placeholder for a missing asset).
        public AudioClip()
        {
        }

        // lengthSamples counts samples per channel; the data holds them interleaved.
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            if (lengthSamples < 0 || channels < 1 || frequency < 1)
            {
                throw new ArgumentException("AudioClip.Create: bad length, channels or frequency");
            }
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.m_Samples = lengthSamples;
            clip.m_Channels = channels;
            clip.m_Frequency = frequency;
            clip.m_Data = new float[lengthSamples * channels];
            return clip;
        }

        public float length { get { return (float)m_Samples / m_Frequency; } }
        public int samples { get { return m_Samples; } }
        public int channels { get { return m_Channels; } }
        public int frequency { get { return m_Frequency; } }

        /// <summary>
        /// Copies only up to the clip's end and leaves the rest of data as it was, while Unity's
        /// GetData wraps around and fills the rest from the start of the clip.
        /// </summary>
        public bool GetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * m_Channels;
            if (data == null || start < 0 || start > m_Data.Length)
            {
                return false;
            }
            int count = Math.Min(data.Length, m_Data.Length - start);
            Array.Copy(m_Data, start, data, 0, count);
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * m_Channels;
            if (data == null || start < 0 || start > m_Data.Length)
            {
                return false;
            }
            int count = Math.Min(data.Length, m_Data.Length - start);
            Array.Copy(data, 0, m_Data, start, count);
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        private AudioClip m_Clip;
        private bool m_Playing;
        private bool m_Paused;
        private float m_Time;
        private float m_StartedAt;

        public AudioClip clip
        {
            get { return m_Clip; }
            set
            {
                m_Clip = value;
                m_Time = 0f;
            }
        }

        public float volume { get; set; } = 1f;
        public bool loop { get; set; }

        // Seconds into the clip: where it was put, plus the simulated time it has played since.
        public float time
        {
            get
            {
                float t = m_Time;
                if (m_Playing && !m_Paused)
                {
                    t += Time.time - m_StartedAt;
                }
                if (m_Clip != null && m_Clip.length > 0f && loop)
                {
                    t %= m_Clip.length;
                }
                return m_Clip != null ? Math.Min(t, m_Clip.length) : t;
            }
            set
            {
                m_Time = Math.Max(0f, value);
                m_StartedAt = Time.time;
            }
        }

        public bool isPlaying
        {
            get
            {
                if (!m_Playing || m_Paused)
                {
                    return false;
                }
                if (loop || m_Clip == null)
                {
                    return m_Clip != null;
                }
                return m_Time + (Time.time - m_StartedAt) < m_Clip.length;
            }
        }

        // Starts the clip from the time set (or over from the start when it was already playing).
        public void Play()
        {
            if (m_Playing)
            {
                m_Time = 0f;
            }
            m_Playing = true;
            m_Paused = false;
            m_StartedAt = Time.time;
        }

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
            m_Time = 0f;
        }

        public void Pause()
        {
            if (m_Playing && !m_Paused)
            {
                m_Time += Time.time - m_StartedAt;
                m_Paused = true;
            }
        }

        public void UnPause()
        {
            if (m_Paused)
            {
                m_Paused = false;
                m_StartedAt = Time.time;
            }
        }

        public void PlayOneShot(AudioClip clip)
        {
            PlayOneShot(clip, 1f);
        }

        /// <summary>
        /// Empty here: the clip and volumeScale are ignored and no state changes, while Unity plays
        /// the clip over the source's own without replacing its clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1f;
    }
}
