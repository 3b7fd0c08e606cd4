// Stand-in for the Unity engine.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Position, scale and place in the hierarchy of a GameObject.
/// </summary>
public class Transform : Component
{
    internal readonly List<Transform> Children = new List<Transform>();

    public Vector3 localPosition { get; set; }

    public Vector3 localScale { get; set; } = Vector3.one;

    public Vector3 position { get { return parent == null ? localPosition : parent.position + localPosition; } }

    public Transform parent { get; private set; }

    public void SetParent(Transform parent)
    {
        SetParent(parent, true);
    }

    /// <summary>
    /// With worldPositionStays the object keeps its world position under the new parent.
    /// </summary>
    public void SetParent(Transform parent, bool worldPositionStays)
    {
        Vector3 world = position;
        this.parent?.Children.Remove(this);
        this.parent = parent;
        parent?.Children.Add(this);
        if (worldPositionStays)
        {
            localPosition = parent == null ? world : world - parent.position;
        }
    }

    public Transform Find(string name)
    {
        return Children.Find(child => child.gameObject.name == name);
    }
}
