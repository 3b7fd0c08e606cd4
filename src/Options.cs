using UnityEngine;

/// <summary>
/// The options window, kept across scenes. While it is open, Game.AnyWindowActive is set.
/// </summary>
public class Options : MonoBehaviour
{
    private static Options instance;
    public static Options Instance { get { return instance; } set { instance = value; } }

    [SerializeField]
    private GameObject optionsWindow;
    public GameObject OptionsWindow { get { return optionsWindow; } set { optionsWindow = value; } }

    public void Initialize()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);

        LoaderController.Instance.OptionsReady = true;
    }

    /// <summary>
    /// Its close button calls this with false.
    /// </summary>
    public void EnableOptionsWindow(bool value)
    {
        OptionsWindow.SetActive(value);
        Game.AnyWindowActive = value;
    }
}
