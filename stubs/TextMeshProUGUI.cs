// Stand-in for the Unity engine.
namespace TMPro;

/// <summary>
/// A UI text label.
/// </summary>
public class TextMeshProUGUI : UnityEngine.Behaviour
{
    public string text { get; set; }
}
