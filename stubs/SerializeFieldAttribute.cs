// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// Editor mark on a field; nothing reads it here.
/// </summary>
public class SerializeFieldAttribute : System.Attribute
{
}
