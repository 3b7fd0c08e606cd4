// Stand-in for the Unity engine.
namespace UnityEngine.SceneManagement;

/// <summary>
/// A loaded scene.
/// </summary>
public struct Scene
{
    public Scene(string name)
    {
        this.name = name;
    }

    public string name { get; }
}
