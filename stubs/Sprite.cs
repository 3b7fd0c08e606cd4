// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// An image asset; the stand-in draws nothing, so it is only a named blank.
/// </summary>
public class Sprite : Object
{
}
