/*
 * Drives the home room built by SceneBuilder.Home: the shop strip of locked objects, buying with
 * coins, hover previews, shop paging, world tiles, and the options and title buttons. Timed steps
 * move only through Time.NextFrame or Frames, which steps 0.125 s a frame, and tile input goes in
 * through SendMessage.
 */
using UnityEngine;
using Xunit;

public class HomeTests : GameTests
{
    [Fact]
    public void LockedObjectsTakeShopSlotsInTurnAndAchievedOnesStandInTheRoom()
    {
        PlayerController.Instance.SetPrecastObjectState(0, true);
        PlayerController.Instance.SetPrecastObjectState(2, true);
        HomeController home = SceneBuilder.Home();

        Assert.Equal("100", home.CoinsText.text);
        Assert.True(home.Objects[0].MainObject.activeSelf && !home.Objects[0].ShopObject.activeSelf);
        Assert.True(home.Objects[5].MainObject.activeSelf);
        // Locked objects fill slots 200 apart from x = -300 in index order: object 0 is achieved,
        // so 1 takes -300, and with 2 achieved too, 3 takes the next slot at -100.
        Assert.Equal(new Vector3(-300, 0), home.Objects[1].ShopObject.transform.localPosition);
        Assert.Equal(new Vector3(-100, 0), home.Objects[3].ShopObject.transform.localPosition);
        Assert.Equal(1, home.ShopPageSwitcher.MaxPages);

        for (int i = 0; i < SceneBuilder.ObjectsCount; i++)
        {
            PlayerController.Instance.SetPrecastObjectState(i, true);
        }
        Assert.False(SceneBuilder.Home().ShopMainObject.activeSelf);
    }

    [Fact]
    public void BuyingTakesThePriceAndUnlocksTheObjectOnce()
    {
        HomeController home = SceneBuilder.Home();
        home.Objects[1].Open();
        Assert.True(home.WantToBuyWindow.activeSelf && Game.AnyWindowActive);
        Assert.Same(home.Objects[1].ShopImage.sprite, home.WantToBuyObjectImage.sprite);
        home.OpenObject();
        // Forty frames at 0.125 s give five seconds for the purchase's delayed steps; 100 coins
        // less 40 for object 1 leaves 60, and object 2 moves up into the freed slot at -100.
        Frames(40);

        Assert.False(home.WantToBuyWindow.activeSelf || Game.AnyWindowActive);
        Assert.Equal("60", home.CoinsText.text);
        Assert.True(home.Objects[1].MainObject.activeSelf);
        Assert.Equal("Enable Object", home.Objects[1].Animator.State);
        Assert.Equal(new Vector3(-100, 0), home.Objects[2].ShopObject.transform.localPosition);

        home.Objects[0].Open();
        // Object 0 costs 20, since the reboot reads back 40, and two purchases give two
        // EnableObject plays.
        home.OpenObject();
        Assert.Equal(2, Played(AudioKey.EnableObject));
        SceneBuilder.Boot();
        Assert.Equal(40, Data.CurrencyQuantity);
        Assert.True(Data.PrecastObjectsStates[1].Achieved);
    }

    [Fact]
    public void BuyingShortOfCoinsOpensTheNoCoinsWindowAndTakesNothing()
    {
        // The 10 coins left are below the 40 that object 1 costs in the buying test, so the
        // purchase is refused.
        PlayerController.Instance.RemoveCurrency(90);
        HomeController home = SceneBuilder.Home();
        home.Objects[1].Open();
        home.OpenObject();

        Assert.True(home.NoCoinsWindow.activeSelf && !home.WantToBuyWindow.activeSelf && Game.AnyWindowActive);
        Assert.Equal(10, Data.CurrencyQuantity);
        Assert.False(Data.PrecastObjectsStates[1].Achieved);
    }

    [Fact]
    public void HoverShowsAHalfAlphaPreviewAfterItsDelayUnlessLeftFirst()
    {
        HomeObject item = SceneBuilder.Home().Objects[1];
        // Leaving after half a second must leave no preview even once a full second has passed
        // since entering; staying 0.75 s shows it at half alpha, and leaving hides it and restores
        // alpha 1.
        item.MouseEnter();
        Time.NextFrame(0.5f);
        item.MouseExit();
        Time.NextFrame(0.5f);
        Assert.False(item.MainObject.activeSelf);

        item.MouseEnter();
        Time.NextFrame(0.75f);
        Assert.True(item.MainObject.activeSelf);
        Assert.Equal(0.5f, item.MainImage.color.a);
        item.MouseExit();
        Assert.False(item.MainObject.activeSelf);
        Assert.Equal(1f, item.MainImage.color.a);
    }

    [Fact]
    public void ArrowsStayInRangeAndAShrinkingStripKeepsThePageInRange()
    {
        HomeController home = SceneBuilder.Home();
        PagesSwitcher pages = home.ShopPageSwitcher;
        pages.PreviousPage();
        Assert.Equal(0, pages.CurrentPage);
        pages.NextPage();
        pages.NextPage();
        pages.NextPage();
        // Previous on page 0 stays at 0, and extra Next calls stop at the last page: at 200 per
        // page, -400 is page 2. Buying object 0 shortens the strip so its last page is 1, and the
        // page is pulled back to -200.
        Assert.Equal(new Vector3(-400, 0), home.ShopPage.transform.localPosition);

        home.Objects[0].Open();
        home.OpenObject();
        Assert.Equal(new Vector3(-200, 0), home.ShopPage.transform.localPosition);
    }

    [Fact]
    public void WorldTilesOpenUpToTheHighestOpenWorldAndAClickOpensLevelSelect()
    {
        PlayerController.Instance.SetWorldState(2, true);
        HomeController home = SceneBuilder.Home();
        WorldWindowSelect first = Tile(home, 1);
        WorldWindowSelect third = Tile(home, 3);
        Assert.True(first.Open && Tile(home, 2).Open && !third.Open);
        Assert.True(third.LockObjects[0].activeSelf && !third.WorldNameText.gameObject.activeSelf);

        // The locked third tile must not grow on hover, while the open first tile reaches 1.1
        // scale within four frames and shrinks back after leaving.
        third.gameObject.SendMessage("OnMouseEnter");
        first.gameObject.SendMessage("OnMouseEnter");
        Frames(4);
        Assert.Equal(Vector3.one, third.transform.localScale);
        Assert.Equal(Vector3.one * 1.1f, first.transform.localScale);
        first.gameObject.SendMessage("OnMouseExit");
        Frames(4);
        Assert.Equal(Vector3.one, first.transform.localScale);

        // A click while the options window is open must not open level select.
        home.EnableOptions();
        Tile(home, 2).gameObject.SendMessage("OnMouseUp");
        Assert.False(home.LevelSelectObject.activeSelf);
        Options.Instance.EnableOptionsWindow(false);

        // Clicking another tile while the first is hovered must still bring the first back to
        // scale one.
        first.gameObject.SendMessage("OnMouseEnter");
        Frames(1);
        Tile(home, 2).gameObject.SendMessage("OnMouseUp");
        Frames(4);
        Assert.Equal(Vector3.one, first.transform.localScale);
        Assert.Equal(2, Data.CurrentWorld);
        Assert.True(home.LevelSelectObject.activeSelf && !home.WorldSelectObject.activeSelf);
        Assert.Equal("World 2", home.WorldSelectedNameText.text);
    }

    [Fact]
    public void BackFromGameplayOpensLevelSelectOnTheLastPageOnce()
    {
        // The static flag makes a return from Gameplay open level select on page 2; the second
        // round trip, with the flag not set again, lands on page 0.
        HomeController.EnableLastLevelPage = true;
        ScenesController.LoadSceneAsync(Scenes.Gameplay);
        ScenesController.LoadSceneAsync(Scenes.Home);
        HomeController home = SceneBuilder.Home();
        Assert.True(home.LevelSelectObject.activeSelf);
        Assert.Equal(2, home.LevelPageSwitcher.CurrentPage);

        ScenesController.LoadSceneAsync(Scenes.Gameplay);
        ScenesController.LoadSceneAsync(Scenes.Home);
        Assert.Equal(0, SceneBuilder.Home().LevelPageSwitcher.CurrentPage);
    }

    [Fact]
    public void OptionsAndBackToTitleFromTheHomeAndTheMap()
    {
        HomeController home = SceneBuilder.Home();
        home.EnableOptions();
        Assert.True(Options.Instance.OptionsWindow.activeSelf && Game.AnyWindowActive);
        Options.Instance.EnableOptionsWindow(false);
        Assert.False(Options.Instance.OptionsWindow.activeSelf || Game.AnyWindowActive);
        home.BackToTitle();
        Assert.Equal("Title", ActiveScene);

        MapController map = SceneBuilder.Map();
        map.EnableOptions();
        Assert.True(Game.AnyWindowActive);
        // Home is loaded first because the scene was already Title, so the last assert only passes
        // if map.BackToTitle moves there itself.
        ScenesController.LoadSceneAsync(Scenes.Home);
        map.BackToTitle();
        Assert.Equal("Title", ActiveScene);
    }

    /// <summary>
    /// Finds a world tile by its child name "World n" under the world select object.
    /// </summary>
    private static WorldWindowSelect Tile(HomeController home, int world)
    {
        return home.WorldSelectObject.transform.Find("World " + world).GetComponent<WorldWindowSelect>();
    }
}
