// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// The engine's clock.
/// </summary>
public static class Time
{
    public static float time { get; private set; }

    /// <summary>
    /// Stand-in only, the host's frame loop: moves the clock on by one frame and runs the Invokes
    /// and coroutine steps that are due.
    /// </summary>
    public static void NextFrame(float deltaTime)
    {
        time += deltaTime;
        MonoBehaviour.RunDue();
    }
}
