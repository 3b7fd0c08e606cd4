// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// A scene load; the stand-in's loads are finished at once.
/// </summary>
public class AsyncOperation
{
    public bool isDone { get { return true; } }
}
