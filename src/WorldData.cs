using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A saved world: whether it is open, and its levels in Id order from 1.
/// </summary>
[System.Serializable]
public class WorldData
{
    [SerializeField]
    private int id;
    public int Id { get { return id; } set { id = value; } }

    [SerializeField]
    private bool isOpen;
    public bool IsOpen { get { return isOpen; } set { isOpen = value; } }

    [SerializeField]
    private List<LevelData> levelsData = new List<LevelData>();
    public List<LevelData> LevelsData { get { return levelsData; } set { levelsData = value; } }
}
