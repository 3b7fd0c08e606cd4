// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// A text file loaded from the data folder.
/// </summary>
public class TextAsset : Object
{
    public string text { get; internal set; }
}
