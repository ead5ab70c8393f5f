// Stand-in for the Unity engine: audio clips, sources and the listener. They keep their settings and
// play nothing.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        float clipLength;

        public AudioClip()
        {
        }

        // For the host's placeholder clips: a blank clip of the given length in seconds.
        public AudioClip(float length) { clipLength = length; }

        public float length { get { return clipLength; } }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        bool playing;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public float time { get; set; }

        // Playing lasts from Play until Stop or Pause; nothing ends it on its own.
        public bool isPlaying { get { return playing; } }

        public void Play() { playing = true; }
        public void Stop() { playing = false; time = 0f; }
        public void Pause() { playing = false; }

        public void PlayOneShot(AudioClip clip)
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }
}
