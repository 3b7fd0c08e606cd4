// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// The engine's maths helpers.
/// </summary>
public static class Mathf
{
    public static float Clamp(float value, float min, float max)
    {
        return value < min ? min : value > max ? max : value;
    }
}
