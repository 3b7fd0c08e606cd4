using UnityEngine;

/// <summary>
/// Whether a home object is bought or a map event has fired, by its id.
/// </summary>
[System.Serializable]
public class AchievementData
{
    [SerializeField]
    private int id;
    public int Id { get { return id; } set { id = value; } }

    [SerializeField]
    private bool achieved;
    public bool Achieved { get { return achieved; } set { achieved = value; } }
}
