// Stand-in for the Unity engine.
namespace UnityEngine.UI;

/// <summary>
/// A scroll view; content is what scrolls.
/// </summary>
public class ScrollRect : Behaviour
{
    public Transform content { get; set; }
}
