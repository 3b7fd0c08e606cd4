/*
 * Keeps the player's save as a PlayerData object, stored as JSON in PlayerPrefs under SaveKey.
 * Initialize sets Instance, then loads that JSON, or builds and saves a new save. Each setter
 * changes the live data and then rewrites the whole JSON. The getters return live objects, so
 * edits made through them are saved only when a setter next runs. World and level ids are 1-based
 * against 0-based lists.
 */
using UnityEngine;

/// <summary>
/// Holds the player's data. It is loaded at boot, or made new on a first start from the numbers
/// set here, and saved on every change.
/// </summary>
public class PlayerController : MonoBehaviour
{
    private const string SaveKey = "PlayerData";

    private static PlayerController instance;
    public static PlayerController Instance { get { return instance; } set { instance = value; } }

    [SerializeField]
    private int worldsCount;
    public int WorldsCount { get { return worldsCount; } set { worldsCount = value; } }

    [SerializeField]
    private int levelsCount;
    public int LevelsCount { get { return levelsCount; } set { levelsCount = value; } }

    [SerializeField]
    private int objectsCount;
    public int ObjectsCount { get { return objectsCount; } set { objectsCount = value; } }

    [SerializeField]
    private int startCurrency;
    public int StartCurrency { get { return startCurrency; } set { startCurrency = value; } }

    [SerializeField]
    private PlayerData currentPlayerData;
    public PlayerData CurrentPlayerData { get { return currentPlayerData; } set { currentPlayerData = value; } }

    public void Initialize()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);

        // Loaded data is used as it stands; the counts set here are not checked against it.
        if (PlayerPrefs.HasKey(SaveKey))
        {
            CurrentPlayerData = JsonUtility.FromJson<PlayerData>(PlayerPrefs.GetString(SaveKey));
        }
        else
        {
            // A first start: world 1 and its level 1 are open, everything else is locked.
            CurrentPlayerData = new PlayerData { CurrencyQuantity = StartCurrency, CurrentWorld = 1, CurrentLevel = 1 };
            for (int i = 1; i <= WorldsCount; i++)
            {
                WorldData world = new WorldData { Id = i, IsOpen = i == 1 };
                for (int j = 1; j <= LevelsCount; j++)
                {
                    // Only level 1 of world 1 starts open.
                    world.LevelsData.Add(new LevelData { IsOpen = i == 1 && j == 1 });
                }
                CurrentPlayerData.WorldsData.Add(world);
            }
            for (int i = 0; i < ObjectsCount; i++)
            {
                // One unachieved entry per object, with the object's index as its position in the
                // list.
                CurrentPlayerData.PrecastObjectsStates.Add(new AchievementData());
            }
            Save();
        }

        // Tells the loader that the player data is in place.
        LoaderController.Instance.PlayerReady = true;
    }

    private void Save()
    {
        PlayerPrefs.SetString(SaveKey, JsonUtility.ToJson(CurrentPlayerData));
    }

    public void RemoveCurrency(int value)
    {
        CurrentPlayerData.CurrencyQuantity -= value;
        Save();
    }

    public void SetWorldState(int worldId, bool value)
    {
        // World 1 is at index 0, and an id out of range throws.
        CurrentPlayerData.WorldsData[worldId - 1].IsOpen = value;
        Save();
    }

    public void SetOtherEventState(int id, bool value)
    {
        GetOtherEvent(id).Achieved = value;
        Save();
    }

    public void SetPrecastObjectState(int index, bool value)
    {
        CurrentPlayerData.PrecastObjectsStates[index].Achieved = value;
        Save();
    }

    public LevelData GetLevelState(int worldId, int levelId)
    {
        return CurrentPlayerData.WorldsData[worldId - 1].LevelsData[levelId - 1];
    }

    /// <summary>
    /// An id not seen before gets a new, unachieved state.
    /// </summary>
    public AchievementData GetOtherEvent(int id)
    {
        // The search is linear. A new entry is added without saving; SetOtherEventState saves
        // right after.
        AchievementData state = CurrentPlayerData.OtherEventsStates.Find(x => x.Id == id);
        if (state == null)
        {
            state = new AchievementData { Id = id };
            CurrentPlayerData.OtherEventsStates.Add(state);
        }
        return state;
    }

    public WorldData GetMaxOpenWorld()
    {
        // Returns the last open world in the list, which is the highest open id, or null when no
        // world is open.
        return CurrentPlayerData.WorldsData.FindLast(x => x.IsOpen);
    }
}
