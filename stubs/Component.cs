// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// A part of a GameObject.
/// </summary>
public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public Transform transform { get { return gameObject.transform; } }

    public T GetComponent<T>() where T : Component
    {
        return gameObject.GetComponent<T>();
    }
}
