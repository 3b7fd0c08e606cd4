using UnityEngine.SceneManagement;

/// <summary>
/// Loads scenes behind the loading screen and remembers the scene that was left.
/// </summary>
public static class ScenesController
{
    private static Scenes activeScene;

    private static Scenes lastActiveScene;
    public static Scenes LastActiveScene { get { return lastActiveScene; } set { lastActiveScene = value; } }

    public static void LoadSceneAsync(Scenes scene)
    {
        LastActiveScene = activeScene;
        activeScene = scene;

        LoadingScreen.Instance.Show(SceneManager.LoadSceneAsync(scene.ToString()));
    }
}
