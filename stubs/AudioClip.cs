// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// A sound asset; there is no sound device, so it is only a named blank.
/// </summary>
public class AudioClip : Object
{
}
