// Stand-in for the Unity engine: audio keeps what was set and played (nothing is heard).
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        /// <summary>True from Play (with a clip) until Stop; clips have no length here.</summary>
        public bool isPlaying { get; private set; }

        /// <summary>The clip last started by Play or PlayOneShot, and how many times either ran.</summary>
        public AudioClip LastPlayed { get; private set; }
        public int PlayCount { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
            LastPlayed = clip;
            PlayCount++;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            LastPlayed = clip;
            PlayCount++;
        }

        public void Stop() { isPlaying = false; }
    }
}

namespace UnityEngine.Audio
{
    /// <summary>Exposed parameters are stored as set.</summary>
    public class AudioMixer : Object
    {
        private Dictionary<string, float> m_values = new Dictionary<string, float>();

        public bool SetFloat(string name, float value) { m_values[name] = value; return true; }
        public bool GetFloat(string name, out float value) { return m_values.TryGetValue(name, out value); }
    }
}
