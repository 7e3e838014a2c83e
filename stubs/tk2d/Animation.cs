// Stand-in for 2D Toolkit's tk2dSpriteAnimationClip and tk2dSpriteAnimator, written from the game's callers. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteAnimationClip
{
    public string name = "";
}

// Plays clips of its library (clips); with playAutomatically the first clip starts on Start.
public class tk2dSpriteAnimator : MonoBehaviour
{
    public List<tk2dSpriteAnimationClip> clips = new List<tk2dSpriteAnimationClip>();
    public bool playAutomatically = false;

    public tk2dSpriteAnimationClip CurrentClip { get; private set; }

    void Start()
    {
        if (playAutomatically && clips.Count > 0) Play(clips[0]);
    }

    // The clip of that name, or null.
    public tk2dSpriteAnimationClip GetClipByNameVerbose(string name)
    {
        foreach (var clip in clips) if (clip != null && clip.name == name) return clip;
        return null;
    }

    public void Play(tk2dSpriteAnimationClip clip) => CurrentClip = clip;
}
