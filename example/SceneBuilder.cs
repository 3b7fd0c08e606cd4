/*
 * Builds each scene's object tree by hand for Program and the tests. Boot makes the persistent
 * controllers at the root and fills the loader's private fields through reflection. Home and Map
 * parent UI objects under their controllers with the New helpers. Each of the three sends Awake
 * only after everything under it exists. Progress writes straight into PlayerController's live
 * save data, so PlayerController.Instance must already be set, which happens in
 * PlayerController.Initialize.
 */
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The host's part, for the example and the tests: builds the objects that each scene holds, sets
/// their fields as the scene would, and sends Awake as the engine does on loading it.
/// </summary>
public static class SceneBuilder
{
    /// <summary>
    /// Seconds the splash is shown; SplashScreenController invokes Hide after this time.
    /// </summary>
    public const float SplashTime = 2;
    /// <summary>
    /// Worlds, LevelsPerWorld and ObjectsCount size both the save data made on a first start and
    /// the objects that Home and Map build. As a result, each built level and object has a saved
    /// entry at its 1-based id or index.
    /// </summary>
    public const int Worlds = 3;
    public const int LevelsPerWorld = 4;
    public const int ObjectsCount = 6;

    /// <summary>
    /// Every controller is made at the root with a null parent. The loader's fields are set before
    /// its Awake is sent, just as serialized fields are already in place when the engine calls
    /// Awake.
    /// </summary>
    public static LoaderController Boot()
    {
        SplashScreenController splash = New<SplashScreenController>("Splash Screen", null);
        // The splash object starts off; SplashScreenController.Initialize switches it on.
        splash.SplashObject = New("Splash", splash.transform, false);
        splash.Duration = SplashTime;

        PlayerController player = New<PlayerController>("Player", null);
        player.WorldsCount = Worlds;
        player.LevelsCount = LevelsPerWorld;
        player.ObjectsCount = ObjectsCount;
        player.StartCurrency = 100;

        Options options = New<Options>("Options", null);
        options.OptionsWindow = New("Options Window", options.transform, false);

        AudioController audio = New<AudioController>("Audio", null);
        audio.AudioSource = audio.gameObject.AddComponent<AudioSource>();
        // AudioController.PlaySound indexes this list by (int)AudioKey, so index 0 must be
        // EnableObject and index 1 must be Hit.
        audio.Clips = new List<AudioClip> { new AudioClip { name = "Enable Object" }, new AudioClip { name = "Hit" } };

        LoadingScreen loadingScreen = New<LoadingScreen>("Loading Screen", null);
        loadingScreen.LoadingObject = New("Loading", loadingScreen.transform, false);

        LoaderController loader = New<LoaderController>("Loader", null);
        // Each name must match a private instance field of LoaderController exactly. For an
        // unknown name GetField returns null and the SetValue call throws.
        Serialize(loader, "splashScreen", splash);
        Serialize(loader, "game", New<Game>("Game", null));
        Serialize(loader, "playerController", player);
        Serialize(loader, "options", options);
        Serialize(loader, "audio", audio);
        Serialize(loader, "loadingScreen", loadingScreen);
        loader.gameObject.SendMessage("Awake");
        return loader;
    }

    /// <summary>
    /// The home room: a strip of shop entries (the last object is of the hidden type), the buy
    /// windows, a tile for each world and three level pages.
    /// </summary>
    public static HomeController Home()
    {
        HomeController home = New<HomeController>("Home", null);
        home.CoinsText = New<TextMeshProUGUI>("Coins", home.transform);
        home.StartPosition = new Vector3(-300, 0);
        home.StepPosition = new Vector3(200, 0);
        home.ShopMainObject = New("Shop", home.transform, true);
        home.ShopPage = New("Shop Page", home.ShopMainObject.transform, true);
        // The switcher goes under the page's parent, Shop, and shifts Shop Page by -200 on x for
        // each page.
        home.ShopPageSwitcher = Pages(home.ShopPage.transform);
        home.Objects = new List<HomeObject>();
        for (int i = 0; i < ObjectsCount; i++)
        {
            HomeObject item = New<HomeObject>("Object " + i, home.transform);
            item.MyIndex = i;
            // Only the last object, index 5, is of the hidden type.
            item.IsHide = i == ObjectsCount - 1;
            // Prices rise by 20: object 0 costs 20 and object 5 costs 120, against a starting
            // currency of 100.
            item.Price = 20 * (i + 1);
            item.MainObject = New<Image>("Main", item.transform).gameObject;
            // The shop entry sits under Shop Page, not under its object, so paging moves it.
            item.ShopObject = New("Shop Entry", home.ShopPage.transform, true);
            New<Image>("Image", item.ShopObject.transform).sprite = new Sprite { name = item.name };
            item.PriceText = New<TextMeshProUGUI>("Price", item.ShopObject.transform);
            item.Animator = item.gameObject.AddComponent<Animator>();
            item.Animator.enabled = false;
            home.Objects.Add(item);
        }
        home.NoCoinsWindow = New("No Coins Window", home.transform, false);
        home.WantToBuyWindow = New("Want To Buy Window", home.transform, false);
        home.WantToBuyObjectImage = New<Image>("Object Image", home.WantToBuyWindow.transform);

        home.WorldSelectObject = New("World Select", home.transform, true);
        for (int i = 1; i <= Worlds; i++)
        {
            WorldWindowSelect tile = New<WorldWindowSelect>("World " + i, home.WorldSelectObject.transform);
            tile.WorldNumber = i;
            tile.WorldNameText = New<TextMeshProUGUI>("Name", tile.transform);
            tile.LockObjects = new List<GameObject> { New("Lock", tile.transform, true) };
            // Each tile gets its Awake as soon as it is built, before the Awake of Home at the
            // end.
            tile.gameObject.SendMessage("Awake");
        }
        home.LevelSelectObject = New("Level Select", home.transform, false);
        home.WorldSelectedNameText = New<TextMeshProUGUI>("World Name", home.LevelSelectObject.transform);
        home.LevelPageSwitcher = Pages(New("Level Pages", home.LevelSelectObject.transform, true).transform);
        // The count of level pages is fixed at three here.
        home.LevelPageSwitcher.MaxPages = 3;

        // Awake is sent last, once every object, window and tile under Home exists.
        home.gameObject.SendMessage("Awake");
        return home;
    }

    /// <summary>
    /// The world map: each world's levels side by side under the scroll content, and for each
    /// world but the last an event, fired once its last level has a star, that opens the next.
    /// </summary>
    public static MapController Map()
    {
        MapController map = New<MapController>("Map", null);
        map.ScrollRectMover = New<ScrollRectMover>("Scroll View", map.transform);
        map.ScrollRectMover.ScrollRect = map.ScrollRectMover.gameObject.AddComponent<ScrollRect>();
        map.ScrollRectMover.ScrollRect.content = New("Content", map.ScrollRectMover.transform, true).transform;
        // With x 1500 the content stays between -1500 and 1500, while the worlds sit at 0, 1200
        // and 2400.
        map.ScrollRectMover.ScrollRectBasePosition = new Vector3(1500, 0);
        // All levels share one list, ordered locked, open, completed.
        List<Sprite> sprites = new List<Sprite> { new Sprite { name = "Locked" }, new Sprite { name = "Open" }, new Sprite { name = "Completed" } };
        map.Levels = new List<MapLevel>();
        map.MapEvents = new List<MapEvent>();
        for (int world = 1; world <= Worlds; world++)
        {
            Transform worldObject = New("World " + world, map.ScrollRectMover.ScrollRect.content, true).transform;
            // World n starts at 1200 × (n - 1), and its levels step 300 apart. For example, level
            // 3-4 sits at 2400 + 900 = 3300 in the content.
            worldObject.localPosition = new Vector3(1200 * (world - 1), 0);
            for (int id = 1; id <= LevelsPerWorld; id++)
            {
                MapLevel level = New<MapLevel>("Level " + world + "-" + id, worldObject);
                level.transform.localPosition = new Vector3(300 * (id - 1), 0);
                level.WorldId = world;
                level.Id = id;
                level.MainImage = level.gameObject.AddComponent<Image>();
                level.Animator = level.gameObject.AddComponent<Animator>();
                level.Animator.enabled = false;
                level.LevelStatesSprites = sprites;
                level.StarsMainObject = New("Stars", level.transform, false);
                level.StarsObjects = Stars(level.StarsMainObject.transform);
                level.LevelWindowSelect = New<LevelWindowSelect>("Details", level.transform);
                level.LevelWindowSelect.StarsObjects = Stars(level.LevelWindowSelect.transform);
                // The detail window starts hidden.
                level.LevelWindowSelect.gameObject.SetActive(false);
                map.Levels.Add(level);
            }
            // The last world has no next world to open, so it gets no event.
            if (world < Worlds)
            {
                // The for loop variable is a single variable shared by every iteration, so lambdas
                // that captured world would all see 4 once the loop ends. The per-iteration copy
                // keeps 1 for world 1's event.
                int eventWorld = world;
                // For world 1 the event watches level 4 of world 1 and records its state under
                // event id 1.
                MapEvent mapEvent = new MapEvent { OtherEventId = world, WorldToAchieved = world, LevelToAchieved = LevelsPerWorld, AchievedEvent = new UnityEvent() };
                mapEvent.AchievedEvent.AddListener(() => map.OpenWorld(eventWorld + 1));
                mapEvent.AchievedEvent.AddListener(() => map.AchievedOtherEvent(eventWorld));
                map.MapEvents.Add(mapEvent);
            }
        }

        // Awake is sent once all levels and events are in place.
        map.gameObject.SendMessage("Awake");
        return map;
    }

    /// <summary>
    /// As gameplay would: that level is open and has that many stars.
    /// </summary>
    public static void Progress(int world, int level, int stars)
    {
        // World and level are 1-based, and an id out of range throws. These changes are not saved;
        // they reach PlayerPrefs only when a PlayerController setter next calls Save.
        LevelData levelData = PlayerController.Instance.GetLevelState(world, level);
        levelData.IsOpen = true;
        levelData.StarsCount = stars;
    }

    /// <summary>
    /// With a step of (-200, 0), page 2 puts the content at (-400, 0).
    /// </summary>
    private static PagesSwitcher Pages(Transform content)
    {
        PagesSwitcher pages = New<PagesSwitcher>("Pages", content.parent);
        pages.Content = content;
        pages.PageStep = new Vector3(-200, 0);
        return pages;
    }

    /// <summary>
    /// Three stars, all starting inactive.
    /// </summary>
    private static List<GameObject> Stars(Transform parent)
    {
        return new List<GameObject> { New("Star", parent, false), New("Star", parent, false), New("Star", parent, false) };
    }

    private static GameObject New(string name, Transform parent, bool active)
    {
        GameObject gameObject = new GameObject(name);
        // Passing false keeps the new object's local position; a null parent leaves it at the
        // root.
        gameObject.transform.SetParent(parent, false);
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// The component's object is always made active.
    /// </summary>
    private static T New<T>(string name, Transform parent) where T : Component, new()
    {
        return New(name, parent, true).AddComponent<T>();
    }

    /// <summary>
    /// Fills a private field as the engine's serializer does.
    /// </summary>
    private static void Serialize(object target, string field, object value)
    {
        // The field is looked up as a private instance field of the target's own type.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
