// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// Yielded by a coroutine to wait that many seconds on the clock.
/// </summary>
public class WaitForSeconds
{
    public WaitForSeconds(float seconds)
    {
        Seconds = seconds;
    }

    internal float Seconds { get; }
}
