/*
 * Checks the boot path and the round trip of player data. Like every GameTests class, each test
 * starts after the base constructor has cleared PlayerPrefs, booted, run the clock past SplashTime
 * and loaded Home, so both tests boot again on purpose.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BootTests : GameTests
{
    [Fact]
    public void TitleIsAskedForOnceTheSplashHasReportedLast()
    {
        SceneManager.LoadSceneAsync("Loader");
        LoaderController loader = SceneBuilder.Boot();

        Assert.True(loader.GameReady && loader.PlayerReady && loader.OptionsReady && loader.AudioReady && loader.LoadingScreenReady);
        // Time.NextFrame runs only what is due by the new clock, so stopping 0.125 s short of
        // SplashTime must leave the splash unreported and Loader active; the next 0.125 s frame
        // completes the wait and Title is asked for.
        Time.NextFrame(SceneBuilder.SplashTime - 0.125f);
        Assert.False(loader.SplashScreenReady);
        Assert.Equal("Loader", ActiveScene);
        Time.NextFrame(0.125f);
        Assert.Equal("Title", ActiveScene);
        Assert.False(LoadingScreen.Instance.LoadingObject.activeSelf);
        Assert.Equal("World 2", Localizator.GetText("world_2_name"));
        Assert.Equal("no_such_key", Localizator.GetText("no_such_key"));
    }

    [Fact]
    public void AFirstStartOpensWorldOneLevelOneAndChangesAreLoadedOnTheNextStart()
    {
        Assert.Equal(100, Data.CurrencyQuantity);
        Assert.Equal(new[] { true, false, false }, Data.WorldsData.ConvertAll(world => world.IsOpen));
        Assert.Equal(new[] { true, false, false, false }, Data.WorldsData[0].LevelsData.ConvertAll(level => level.IsOpen));
        Assert.False(PlayerController.Instance.GetOtherEvent(7).Achieved);

        // A second Boot must read these changes back: 100 - 30 leaves 70 coins.
        PlayerController.Instance.RemoveCurrency(30);
        PlayerController.Instance.SetWorldState(2, true);
        PlayerController.Instance.SetPrecastObjectState(3, true);
        PlayerController.Instance.SetOtherEventState(7, true);
        SceneBuilder.Boot();

        Assert.Equal(70, Data.CurrencyQuantity);
        Assert.Equal(2, PlayerController.Instance.GetMaxOpenWorld().Id);
        Assert.True(Data.PrecastObjectsStates[3].Achieved);
        Assert.True(PlayerController.Instance.GetOtherEvent(7).Achieved);
    }
}
