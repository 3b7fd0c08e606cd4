// Stand-in for the Unity engine.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Plays sounds; there is no sound device, so it remembers what it was asked to play.
/// </summary>
public class AudioSource : Behaviour
{
    public List<AudioClip> Played { get; } = new List<AudioClip>();

    public void PlayOneShot(AudioClip clip)
    {
        Played.Add(clip);
    }
}
