// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// A component that can be switched on and off.
/// </summary>
public class Behaviour : Component
{
    public bool enabled { get; set; } = true;
}
