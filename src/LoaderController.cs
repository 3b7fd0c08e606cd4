/*
 * Boots the game: Awake initializes each core system and the Localizator, and each system reports
 * back by setting its ready flag. Every flag setter runs Ready again, which starts loading the
 * Title scene once all six flags are true, so the systems may finish in any order.
 */
using UnityEngine;

public class LoaderController : MonoBehaviour
{
    private static LoaderController instance;
    public static LoaderController Instance { get { return instance; } set { instance = value; } }

    [SerializeField]
    private SplashScreenController splashScreen;
    [SerializeField]
    private bool splashScreenReady;
    /// <summary>
    /// Only assigning the property, not the field, triggers the readiness check.
    /// </summary>
    public bool SplashScreenReady { get { return splashScreenReady; } set { splashScreenReady = value; Ready(); } }

    [SerializeField]
    private Game game;
    [SerializeField]
    private bool gameReady;
    public bool GameReady { get { return gameReady; } set { gameReady = value; Ready(); } }

    [SerializeField]
    private PlayerController playerController;
    [SerializeField]
    private bool playerReady;
    public bool PlayerReady { get { return playerReady; } set { playerReady = value; Ready(); } }

    [SerializeField]
    private Options options;
    [SerializeField]
    private bool optionsReady;
    public bool OptionsReady { get { return optionsReady; } set { optionsReady = value; Ready(); } }

    [SerializeField]
    private AudioController audio;
    [SerializeField]
    private bool audioReady;
    public bool AudioReady { get { return audioReady; } set { audioReady = value; Ready(); } }

    [SerializeField]
    private LoadingScreen loadingScreen;
    [SerializeField]
    private bool loadingScreenReady;
    public bool LoadingScreenReady { get { return loadingScreenReady; } set { loadingScreenReady = value; Ready(); } }

    private void Awake()
    {
        Instance = this;

        splashScreen.Initialize();
        game.Initialize();
        playerController.Initialize();
        options.Initialize();
        audio.Initialize();
        loadingScreen.Initialize();
        Localizator.Initialize();
    }

    private void Ready()
    {
        // Localizator has no flag, so it does not hold back the title load.
        if(SplashScreenReady && GameReady && PlayerReady && OptionsReady && AudioReady && LoadingScreenReady)
        {
            ScenesController.LoadSceneAsync(Scenes.Title);
        }
    }
}
