using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts behind a fresh boot, on a first start, as the title opens the home room.
/// </summary>
public abstract class GameTests
{
    protected GameTests()
    {
        PlayerPrefs.DeleteAll();
        Game.AnyWindowActive = false;
        SceneBuilder.Boot();
        Time.NextFrame(SceneBuilder.SplashTime);
        ScenesController.LoadSceneAsync(Scenes.Home);
    }

    protected static PlayerData Data { get { return PlayerController.Instance.CurrentPlayerData; } }

    protected static string ActiveScene { get { return SceneManager.GetActiveScene().name; } }

    protected static int Played(AudioKey key)
    {
        return AudioController.Instance.AudioSource.Played.FindAll(clip => clip == AudioController.Instance.Clips[(int)key]).Count;
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Time.NextFrame(0.125f);
        }
    }
}
