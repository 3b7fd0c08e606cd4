// Stand-in for the Unity engine.
using System.Collections.Generic;

namespace UnityEngine.Events;

/// <summary>
/// An event whose listeners the scene wires.
/// </summary>
public class UnityEvent
{
    private readonly List<UnityAction> listeners = new List<UnityAction>();

    public void AddListener(UnityAction call)
    {
        listeners.Add(call);
    }

    public void Invoke()
    {
        foreach (UnityAction listener in listeners.ToArray())
        {
            listener();
        }
    }
}
