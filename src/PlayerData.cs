/*
 * Holds all of the player's save, written through JsonUtility as a single value. The lists start
 * empty so that a new save can be filled with Add.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Everything saved for the player. WorldsData is in Id order from 1, so world n is at n - 1.
/// </summary>
[System.Serializable]
public class PlayerData
{
    [SerializeField]
    private int currencyQuantity;
    public int CurrencyQuantity { get { return currencyQuantity; } set { currencyQuantity = value; } }

    [SerializeField]
    private int currentWorld;
    public int CurrentWorld { get { return currentWorld; } set { currentWorld = value; } }

    [SerializeField]
    private int currentLevel;
    public int CurrentLevel { get { return currentLevel; } set { currentLevel = value; } }

    /// <summary>
    /// World n is at index n - 1.
    /// </summary>
    [SerializeField]
    private List<WorldData> worldsData = new List<WorldData>();
    public List<WorldData> WorldsData { get { return worldsData; } set { worldsData = value; } }

    /// <summary>
    /// PrecastObjectsStates is read by object index, while OtherEventsStates is searched by Id in
    /// whatever order entries were added.
    /// </summary>
    [SerializeField]
    private List<AchievementData> precastObjectsStates = new List<AchievementData>();
    public List<AchievementData> PrecastObjectsStates { get { return precastObjectsStates; } set { precastObjectsStates = value; } }

    [SerializeField]
    private List<AchievementData> otherEventsStates = new List<AchievementData>();
    public List<AchievementData> OtherEventsStates { get { return otherEventsStates; } set { otherEventsStates = value; } }
}
