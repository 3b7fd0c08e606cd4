using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game as the engine would: the boot scene, then, as the title would, the home room
/// and the world map, printing what each shows.
/// </summary>
public static class Program
{
    public static void Main()
    {
        SceneBuilder.Boot();
        while (SceneManager.GetActiveScene().name != "Title")
        {
            Time.NextFrame(0.25f);
        }
        Console.WriteLine("Boot: " + SceneManager.GetActiveScene().name + " asked for at " + Time.time + " s");

        // As earlier visits would leave it: object 1 bought, world 1 completed, and level 1 of the
        // still closed world 2 open.
        PlayerController.Instance.SetPrecastObjectState(1, true);
        for (int i = 1; i <= SceneBuilder.LevelsPerWorld; i++)
        {
            SceneBuilder.Progress(1, i, 1 + i % 3);
        }
        SceneBuilder.Progress(2, 1, 0);

        ScenesController.LoadSceneAsync(Scenes.Home);
        HomeController home = SceneBuilder.Home();
        Console.WriteLine("Home: coins " + home.CoinsText.text + ", shop pages " + home.ShopPageSwitcher.MaxPages);
        foreach (HomeObject item in home.Objects)
        {
            Console.WriteLine("  " + item.name + ": " + (item.Enable ? "in the room" : "shop slot at " + item.ShopObject.transform.localPosition + ", price " + item.PriceText.text));
        }
        for (int i = 1; i <= SceneBuilder.Worlds; i++)
        {
            WorldWindowSelect tile = home.WorldSelectObject.transform.Find("World " + i).GetComponent<WorldWindowSelect>();
            Console.WriteLine("  tile " + tile.WorldNameText.text + ": " + (tile.Open ? "open" : "locked"));
        }

        MapController map = SceneBuilder.Map();
        Console.WriteLine("Map:");
        foreach (MapLevel level in map.Levels)
        {
            Console.WriteLine("  " + level.name + ": " + level.MainImage.sprite.name + new string('*', level.StarsMainObject.activeSelf ? level.LevelData.StarsCount : 0)
                + (level.Animator.enabled ? ", pulsing" : ""));
        }
        Console.WriteLine("  content scrolled to x " + map.ScrollRectMover.ScrollRect.content.localPosition.x);
    }
}
