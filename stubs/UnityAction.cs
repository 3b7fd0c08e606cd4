// Stand-in for the Unity engine.
namespace UnityEngine.Events;

/// <summary>
/// A listener of a UnityEvent.
/// </summary>
public delegate void UnityAction();
