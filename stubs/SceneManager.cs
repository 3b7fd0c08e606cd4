// Stand-in for the Unity engine.
namespace UnityEngine.SceneManagement;

/// <summary>
/// Loads scenes by name. The stand-in has no scene files: the scene asked for becomes the active
/// one, and the host builds its objects.
/// </summary>
public static class SceneManager
{
    private static Scene activeScene;

    public static AsyncOperation LoadSceneAsync(string sceneName)
    {
        activeScene = new Scene(sceneName);
        return new AsyncOperation();
    }

    public static Scene GetActiveScene()
    {
        return activeScene;
    }
}
