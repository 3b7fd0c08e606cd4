/*
 * Checks the level map built by SceneBuilder.Map from progress set through SceneBuilder.Progress,
 * which takes a world, a level and a star count. It covers level sprites and stars, where the
 * scroll starts, which level pulses through its enabled Animator, progress events, loading a level
 * and hover details.
 */
using UnityEngine;
using Xunit;

public class MapTests : GameTests
{
    [Fact]
    public void MapShowsEachLevelAndScrollsToTheLevelBeforeTheFirstClosedOne()
    {
        SceneBuilder.Progress(1, 1, 3);
        SceneBuilder.Progress(1, 2, 0);
        MapController map = SceneBuilder.Map();

        // Level 1, finished with three stars, is Completed with every star shown; level 2, set
        // with zero stars, is Open and hides its stars; the rest stay Locked.
        Assert.Equal(new[] { "Completed", "Open", "Locked", "Locked", "Locked" }, map.Levels.GetRange(0, 5).ConvertAll(level => level.MainImage.sprite.name));
        Assert.True(map.Levels[0].StarsObjects.TrueForAll(star => star.activeSelf) && map.Levels[0].StarsMainObject.activeSelf);
        Assert.False(map.Levels[1].StarsMainObject.activeSelf);
        // Level 2 sits at x = 300 and the content moves to -300 to bring it into view; only that
        // open level pulses.
        Assert.Equal(-300, map.ScrollRectMover.ScrollRect.content.localPosition.x);
        Assert.Equal(new[] { false, true, false }, map.Levels.GetRange(0, 3).ConvertAll(level => level.Animator.enabled));
        Assert.Equal(new Vector3(300, 0), map.Levels[1].transform.localPosition);
    }

    [Fact]
    public void ALevelInAClosedWorldIsScrolledToWithoutPulsingAndAllOpenScrollsToTheLastClamped()
    {
        for (int i = 1; i <= SceneBuilder.LevelsPerWorld; i++)
        {
            SceneBuilder.Progress(1, i, 0);
        }
        SceneBuilder.Progress(2, 1, 0);
        MapController map = SceneBuilder.Map();
        // The content at -1200 brings the level at x = 1200 into view without any pulse; once
        // every level is played, the scroll stops at -1500, its clamped end.
        Assert.Equal(-1200, map.ScrollRectMover.ScrollRect.content.localPosition.x);
        Assert.DoesNotContain(map.Levels, level => level.Animator.enabled);

        for (int i = 0; i < SceneBuilder.Worlds * SceneBuilder.LevelsPerWorld; i++)
        {
            SceneBuilder.Progress(i / SceneBuilder.LevelsPerWorld + 1, i % SceneBuilder.LevelsPerWorld + 1, 0);
        }
        map = SceneBuilder.Map();
        Assert.Equal(-1500, map.ScrollRectMover.ScrollRect.content.localPosition.x);
    }

    [Fact]
    public void OnlyTheFirstPendingEventFiresAndItsListenerMarksItAchieved()
    {
        SceneBuilder.Progress(1, SceneBuilder.LevelsPerWorld, 1);
        SceneBuilder.Progress(2, 1, 0);
        SceneBuilder.Progress(2, SceneBuilder.LevelsPerWorld, 1);
        MapController map = SceneBuilder.Map();
        // The first build fires only event 1, which opens world 2, and Levels[4] shows Open and
        // pulses; a second build fires event 2 and opens world 3, which a reboot reads back.
        Assert.True(PlayerController.Instance.GetOtherEvent(1).Achieved);
        Assert.Equal(2, PlayerController.Instance.GetMaxOpenWorld().Id);
        Assert.Equal("Open", map.Levels[4].MainImage.sprite.name);
        Assert.True(map.Levels[4].Animator.enabled);

        SceneBuilder.Map();
        Assert.Equal(3, PlayerController.Instance.GetMaxOpenWorld().Id);
        SceneBuilder.Boot();
        Assert.True(PlayerController.Instance.GetOtherEvent(2).Achieved);
        Assert.True(Data.WorldsData[2].IsOpen);
    }

    [Fact]
    public void PlayingAnOpenLevelLoadsGameplayAndALockedLevelOrAnOpenWindowDoesNothing()
    {
        MapController map = SceneBuilder.Map();
        // A locked level, and a level behind an open options window, must both do nothing: the
        // scene stays Home and no Hit sound plays.
        map.Levels[1].LoadLevel();
        Options.Instance.EnableOptionsWindow(true);
        map.Levels[0].LoadLevel();
        Assert.Equal("Home", ActiveScene);
        Assert.Equal(0, Played(AudioKey.Hit));

        Options.Instance.EnableOptionsWindow(false);
        map.Levels[0].LoadLevel();
        Assert.Equal("Gameplay", ActiveScene);
        Assert.Equal(1, Played(AudioKey.Hit));
        Assert.True(Data.CurrentWorld == 1 && Data.CurrentLevel == 1);
    }

    [Fact]
    public void HoveringACompletedLevelShowsItsDetailsAfterItsDelay()
    {
        SceneBuilder.Progress(1, 1, 2);
        SceneBuilder.Progress(1, 2, 0);
        MapController map = SceneBuilder.Map();
        LevelWindowSelect details = map.Levels[0].LevelWindowSelect;

        map.Levels[1].gameObject.SendMessage("OnMouseEnter");
        map.Levels[0].gameObject.SendMessage("OnMouseEnter");
        // The completed level's details appear after more than 0.25 s and by 0.375 s, showing two
        // of three stars for a two-star level; the open but uncompleted level shows none, and
        // leaving hides the details at once.
        Time.NextFrame(0.25f);
        Assert.False(details.gameObject.activeSelf);
        Time.NextFrame(0.125f);
        Assert.True(details.gameObject.activeSelf);
        Assert.Equal(new[] { true, true, false }, details.StarsObjects.ConvertAll(star => star.activeSelf));
        Assert.False(map.Levels[1].LevelWindowSelect.gameObject.activeSelf);

        map.Levels[0].gameObject.SendMessage("OnMouseExit");
        Assert.False(details.gameObject.activeSelf);
    }
}
