using UnityEngine;

/// <summary>
/// A saved level: whether it is open, and the stars won on it (none until it is completed).
/// </summary>
[System.Serializable]
public class LevelData
{
    [SerializeField]
    private bool isOpen;
    public bool IsOpen { get { return isOpen; } set { isOpen = value; } }

    [SerializeField]
    private int starsCount;
    public int StarsCount { get { return starsCount; } set { starsCount = value; } }
}
