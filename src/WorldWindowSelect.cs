/*
 * Represents a world tile on the world select screen. It is open when the highest open world's Id
 * is at least WorldNumber, and shows either its lock objects or its localized name. It runs the
 * Scale and Normalize coroutines on hover. When clicked, it picks the world and switches
 * HomeController to level select.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class WorldWindowSelect : WindowSelect
{
    [SerializeField]
    private int worldNumber;
    public int WorldNumber { get { return worldNumber; } set { worldNumber = value; } }

    [SerializeField]
    private bool open;
    public bool Open { get { return open; } set { open = value; } }

    [SerializeField]
    private TextMeshProUGUI worldNameText;
    public TextMeshProUGUI WorldNameText { get { return worldNameText; } set { worldNameText = value; } }

    [SerializeField]
    private List<GameObject> lockObjects;
    public List<GameObject> LockObjects { get { return lockObjects; } set { lockObjects = value; } }

    private void Awake()
    {
        // E.g. with world 2 the highest open, tile 3 stays locked while tiles 1 and 2 are open.
        Open = PlayerController.Instance.GetMaxOpenWorld().Id >= WorldNumber;
        Initialize(Open);
    }

    private void OnDisable()
    {
        // Resets the scale so a tile disabled mid-hover comes back at normal size.
        gameObject.transform.localScale = Vector3.one;
    }

    public void Initialize(bool value)
    {
        for (int i = 0; i < LockObjects.Count; i++)
        {
            LockObjects[i].SetActive(!value);
        }
        WorldNameText.text = Localizator.GetText("world_" + WorldNumber + "_name");
        WorldNameText.gameObject.SetActive(value);
    }

    private void OnMouseEnter()
    {
        if (!Game.AnyWindowActive)
        {
            if (Open)
            {
                StartCoroutine(Scale());
            }
        }
    }

    private void OnMouseExit()
    {
        if(Open)
        {
            StartCoroutine(Normalize());
        }
    }

    private void OnMouseUp()
    {
        if (!Game.AnyWindowActive)
        {
            if (Open)
            {
                AudioController.PlaySound(AudioKey.Hit);

                // Set before EnableLevelSelect, which reads CurrentWorld for the header text.
                PlayerController.Instance.CurrentPlayerData.CurrentWorld = WorldNumber;
                HomeController.Instance.EnableLevelSelect(true);
            }
        }
    }
}
