// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// Base of everything the engine holds.
/// </summary>
public class Object
{
    public string name { get; set; }

    /// <summary>
    /// Keeps an object across scene loads; the stand-in unloads nothing, so there is nothing to do.
    /// </summary>
    public static void DontDestroyOnLoad(Object target)
    {
    }
}
