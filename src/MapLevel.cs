/*
 * Represents one level node on the world map. Initialize reads the saved LevelData and picks the
 * node sprite and star icons. Clicking loads Gameplay for an open level in an open world. Hovering
 * over a level with stars opens its LevelWindowSelect after 0.35 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class MapLevel : MonoBehaviour
{
    [Space]
    [SerializeField]
    private int worldId;
    public int WorldId { get { return worldId; } set { worldId = value; } }

    [Space]
    [SerializeField]
    private int id;
    public int Id { get { return id; } set { id = value; } }

    [Space]
    [SerializeField]
    private LevelData levelData;
    public LevelData LevelData { get { return levelData; } set { levelData = value; } }

    [Space]
    [SerializeField]
    private Image mainImage;
    public Image MainImage { get { return mainImage; } set { mainImage = value; } }

    [Space]
    [SerializeField]
    private Animator animator;
    public Animator Animator { get { return animator; } set { animator = value; } }

    [Space]
    [SerializeField]
    private List<Sprite> levelStatesSprites;
    public List<Sprite> LevelStatesSprites { get { return levelStatesSprites; } set { levelStatesSprites = value; } }

    [Space]
    [SerializeField]
    private GameObject starsMainObject;
    public GameObject StarsMainObject { get { return starsMainObject; } set { starsMainObject = value; } }

    [Space]
    [SerializeField]
    private List<GameObject> starsObjects;
    public List<GameObject> StarsObjects { get { return starsObjects; } set { starsObjects = value; } }

    [Space]
    [SerializeField]
    private LevelWindowSelect levelWindowSelect;
    public LevelWindowSelect LevelWindowSelect { get { return levelWindowSelect; } set { levelWindowSelect = value; } }

    public void Initialize()
    {
        LevelData = PlayerController.Instance.GetLevelState(WorldId, Id);

        // Sprite 0 means locked (level or world closed), 1 open with no stars, 2 open with stars;
        // e.g. an open level with 3 stars in an open world shows sprite 2.
        MainImage.sprite = LevelData.IsOpen && 
            PlayerController.Instance.CurrentPlayerData.WorldsData[WorldId - 1].IsOpen  ? 
            ((LevelData.StarsCount <= 0) ? LevelStatesSprites[1] : LevelStatesSprites[2]) : LevelStatesSprites[0];

        StarsMainObject.SetActive(LevelData.IsOpen && LevelData.StarsCount > 0 &&
            PlayerController.Instance.CurrentPlayerData.WorldsData[WorldId - 1].IsOpen);

        // Only switches stars on, one per earned star, so StarsObjects needs at least StarsCount
        // entries.
        for (int i = 0; i < LevelData.StarsCount; i++)
        {
            StarsObjects[i].SetActive(true);
        }

        LevelWindowSelect.Initialize(this);
    }

    public void Pulsate(bool value)
    {
        Animator.enabled = value;
    }

    public void LoadLevel()
    {
        // Clicks are ignored while any window is open.
        if (!Game.AnyWindowActive)
        {
            if (LevelData.IsOpen &&
                PlayerController.Instance.CurrentPlayerData.WorldsData[WorldId - 1].IsOpen)
            {
                AudioController.PlaySound(AudioKey.Hit);

                // The chosen world and level are written to player data before the Gameplay scene
                // load begins.
                PlayerController.Instance.CurrentPlayerData.CurrentWorld = WorldId;
                PlayerController.Instance.CurrentPlayerData.CurrentLevel = Id;
                ScenesController.LoadSceneAsync(Scenes.Gameplay);
            }
        }
    }

    private void OnMouseEnter()
    {
        if (LevelData.IsOpen && LevelData.StarsCount > 0 &&
                PlayerController.Instance.CurrentPlayerData.WorldsData[WorldId - 1].IsOpen)
        {
            StartCoroutine(ToDo(() => { LevelWindowSelect.SetActive(true); }, 0.35f));
        }
    }

    private void OnMouseExit()
    {
        // Also cancels a pending delayed show, so a short hover never opens the window.
        StopAllCoroutines();
        LevelWindowSelect.SetActive(false);
    }

    /// <summary>
    /// Runs the action once after the delay in seconds, unless the coroutine is stopped first.
    /// </summary>
    IEnumerator ToDo(UnityAction action, float delay)
    {
        yield return new WaitForSeconds(delay);
        action?.Invoke();
    }
}
