// Stand-in for the Unity engine.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// A scene object: a transform and the components added to it.
/// </summary>
public class GameObject : Object
{
    private readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        activeSelf = true;
        transform = AddComponent<Transform>();
    }

    public Transform transform { get; }

    public bool activeSelf { get; private set; }

    public bool activeInHierarchy
    {
        get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }

    public void SetActive(bool value)
    {
        bool wasActive = activeInHierarchy;
        activeSelf = value;
        if (wasActive && !value)
        {
            Disabled();
        }
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { name = name };
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        return (T)components.Find(component => component is T);
    }

    /// <summary>
    /// Calls the method of that name, private ones too, on each MonoBehaviour of this object.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (Component component in components.ToArray())
        {
            (component as MonoBehaviour)?.Call(methodName);
        }
    }

    /// <summary>
    /// As the engine does when an object goes off: its coroutines stop and OnDisable runs, here
    /// and on its active children.
    /// </summary>
    private void Disabled()
    {
        foreach (Component component in components)
        {
            (component as MonoBehaviour)?.StopAllCoroutines();
        }
        SendMessage("OnDisable");
        foreach (Transform child in transform.Children)
        {
            if (child.gameObject.activeSelf)
            {
                child.gameObject.Disabled();
            }
        }
    }
}
