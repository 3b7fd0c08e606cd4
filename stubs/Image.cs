// Stand-in for the Unity engine.
namespace UnityEngine.UI;

/// <summary>
/// A UI image: its sprite and tint.
/// </summary>
public class Image : Behaviour
{
    public Sprite sprite { get; set; }

    public Color color { get; set; } = new Color(1, 1, 1, 1);
}
