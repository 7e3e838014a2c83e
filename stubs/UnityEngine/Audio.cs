// Stand-in for UnityEngine's AudioSource and AudioClip (Unity 4.x API), written from the game's callers. No sound is made.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        internal AudioClip() { }
    }

    // Records what it was told to play: the clip, whether it is playing, and whether it is muted. A
    // disabled source is silent and starts nothing; enabled again, it plays on (as with play-on-awake).
    public class AudioSource : Behaviour
    {
        bool m_playing;

        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool isPlaying => m_playing && enabled;

        public void Play() => m_playing = clip != null && enabled;
        public void Pause() => m_playing = false;

        // A one-shot plays over the source without replacing its clip.
        public void PlayOneShot(AudioClip clip)
        {
            if (clip == null) Debug.LogError("PlayOneShot was called with a null AudioClip.");
            else m_playing |= enabled;
        }
    }
}
