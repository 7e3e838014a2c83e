// Stand-in for UnityEngine's AudioSource and AudioClip (Unity 4.x API), written from the game's callers. No sound is made.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        internal AudioClip() { }
    }

    // Records what it was told to play: the clip, whether it is playing, and whether it is muted.
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = clip != null;
        public void Pause() => isPlaying = false;

        // A one-shot plays over the source without replacing its clip.
        public void PlayOneShot(AudioClip clip)
        {
            if (clip == null) Debug.LogError("PlayOneShot was called with a null AudioClip.");
        }
    }
}
