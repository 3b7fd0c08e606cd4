using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The detail window of a level on the map, with the level's stars.
/// </summary>
public class LevelWindowSelect : WindowSelect
{
    [SerializeField]
    private List<GameObject> starsObjects;
    public List<GameObject> StarsObjects { get { return starsObjects; } set { starsObjects = value; } }

    public void Initialize(MapLevel level)
    {
        for (int i = 0; i < StarsObjects.Count; i++)
        {
            StarsObjects[i].SetActive(i < level.LevelData.StarsCount);
        }
    }

    public void SetActive(bool value)
    {
        gameObject.SetActive(value);
    }
}
