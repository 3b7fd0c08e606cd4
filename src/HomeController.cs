/*
 * Runs the home screen: a shop of buyable home objects, the coin label, the buy and no-coins
 * windows, and the switch between world select and level select. LoadObjects pairs each saved
 * precast object state with the HomeObject at the same index. Unachieved objects get consecutive
 * shop slots and achieved ones get slot -1. A purchase goes from HomeObject.Open to
 * SuggestOpenObject, which fills the confirmation window, then to OpenObject. OpenObject charges
 * the price, saves the object as achieved and calls ResetObjects, which animates the new object in
 * and slides the remaining shop entries to their new slots.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HomeController : MonoBehaviour
{
    private static HomeController instance;
    public static HomeController Instance { get { return instance; } set { instance = value; } }

    private static bool enableLastLevelPage;
    public static bool EnableLastLevelPage { get { return enableLastLevelPage; } set { enableLastLevelPage = value; } }

    [SerializeField]
    private TextMeshProUGUI coinsText;
    public TextMeshProUGUI CoinsText { get { return coinsText; } set { coinsText = value; } }

    [SerializeField]
    private List<HomeObject> objects;
    public List<HomeObject> Objects { get { return objects; } set { objects = value; } }

    [SerializeField]
    private Vector3 startPosition;
    public Vector3 StartPosition { get { return startPosition; } set { startPosition = value; } }

    [SerializeField]
    private Vector3 stepPosition;
    public Vector3 StepPosition { get { return stepPosition; } set { stepPosition = value; } }

    [SerializeField]
    private GameObject noCoinsWindow;
    public GameObject NoCoinsWindow { get { return noCoinsWindow; } set { noCoinsWindow = value; } }

    [SerializeField]
    private GameObject wantToBuyWindow;
    public GameObject WantToBuyWindow { get { return wantToBuyWindow; } set { wantToBuyWindow = value; } }

    [SerializeField]
    private Image wantToBuyObjectImage;
    public Image WantToBuyObjectImage { get { return wantToBuyObjectImage; } set { wantToBuyObjectImage = value; } }

    [SerializeField]
    private GameObject worldSelectObject;
    public GameObject WorldSelectObject { get { return worldSelectObject; } set { worldSelectObject = value; } }

    [SerializeField]
    private TextMeshProUGUI worldSelecedNameText;
    public TextMeshProUGUI WorldSelectedNameText { get { return worldSelecedNameText; } set { worldSelecedNameText = value; } }

    [SerializeField]
    private GameObject levelSelectObject;
    public GameObject LevelSelectObject { get { return levelSelectObject; } set { levelSelectObject = value; } }

    [SerializeField]
    private PagesSwitcher levelPageSwitcher;
    public PagesSwitcher LevelPageSwitcher { get { return levelPageSwitcher; } set { levelPageSwitcher = value; } }

    [SerializeField]
    private PagesSwitcher shopPageSwitcher;
    public PagesSwitcher ShopPageSwitcher { get { return shopPageSwitcher; } set { shopPageSwitcher = value; } }

    [SerializeField]
    private GameObject shopPage;
    public GameObject ShopPage { get { return shopPage; } set { shopPage = value; } }

    [SerializeField]
    private GameObject shopMainObject;
    public GameObject ShopMainObject { get { return shopMainObject; } set { shopMainObject = value; } }

    [HideInInspector]
    private HomeObject currentObjectToBuy;
    public HomeObject CurrentObjectToBuy { get { return currentObjectToBuy; } set { currentObjectToBuy = value; } }

    private void Awake()
    {
        // Must come before LoadObjects, because HomeObject.Initialize reads StartPosition and
        // StepPosition through HomeController.Instance.
        instance = this;

        // The shop starts at its first page before LoadObjects may call SetPage.
        ShopPageSwitcher.CurrentPage = 0;

        LoadObjects();
        ResetCoinsText();


        // Coming back from Gameplay opens level select straight away instead of world select.
        if(ScenesController.LastActiveScene == Scenes.Gameplay)
        {
            EnableLevelSelect(true);
            if(EnableLastLevelPage)
            {
                // Runs after EnableLevelSelect, whose ResetPage call would otherwise come later;
                // the flag is then cleared so it applies to one return only.
                LevelPageSwitcher.LastPage();
                EnableLastLevelPage = false;
            }
        }
    }

    /// <summary>
    /// The loop is bounded by the saved state count and indexes Objects with the same i, so Objects
    /// needs at least that many entries. For states achieved, not, not, objects 0, 1, 2 get slots
    /// -1, 0, 1, and index ends at 2, the number of unachieved objects.
    /// </summary>
    public void LoadObjects()
    {
        int index = 0;

        for (int i = 0; i < PlayerController.Instance.CurrentPlayerData.PrecastObjectsStates.Count; i++)
        {
            if (!PlayerController.Instance.CurrentPlayerData.PrecastObjectsStates[i].Achieved)
            {
                Objects[i].Initialize(PlayerController.Instance.CurrentPlayerData.PrecastObjectsStates[i].Achieved, index);
                index++;
            }
            else
            {
                Objects[i].Initialize(PlayerController.Instance.CurrentPlayerData.PrecastObjectsStates[i].Achieved, -1);
            }
        }

        if(index > 0)
        {
            // The page count is the unachieved count minus three, e.g. 7 unachieved objects give
            // MaxPages 4; with none left the whole shop is hidden.
            ShopPageSwitcher.MaxPages = index - 3;
            ShopPageSwitcher.SetPage();
        }
        else
        {
            ShopMainObject.SetActive(false);
        }
    }

    /// <summary>
    /// Recomputes slots after a state change, looping over Objects.Count. Unachieved objects slide
    /// to their new slot through Reset. An achieved object whose Enable is still false has just
    /// been opened, so it plays its enable animation and sound once before Initialize sets Enable
    /// to true.
    /// </summary>
    public void ResetObjects()
    {
        int index = 0;

        for (int i = 0; i < Objects.Count; i++)
        {
            if (!PlayerController.Instance.CurrentPlayerData.PrecastObjectsStates[i].Achieved)
            {
                Objects[i].Reset(PlayerController.Instance.CurrentPlayerData.PrecastObjectsStates[i].Achieved, index);
                index++;
            }
            else
            {
                if (!Objects[i].Enable)
                {
                    Objects[i].EnableAnimation();

                    AudioController.PlaySound(AudioKey.EnableObject);
                }
                Objects[i].Initialize(PlayerController.Instance.CurrentPlayerData.PrecastObjectsStates[i].Achieved, -1);
            }
        }

        if (index > 0)
        {
            ShopPageSwitcher.MaxPages = index - 3;
            // Pulls the current page back into range, e.g. 5 unachieved objects give MaxPages 2,
            // so a CurrentPage of 2 becomes 1; SetPage runs only when the page was clamped.
            if(ShopPageSwitcher.CurrentPage > ShopPageSwitcher.MaxPages - 1)
            {
                ShopPageSwitcher.CurrentPage = ShopPageSwitcher.MaxPages - 1;
                ShopPageSwitcher.SetPage();
            }
        }
        else
        {
            ShopMainObject.SetActive(false);
        }
    }

    /// <summary>
    /// Keeps the chosen object for OpenObject and shows its shop sprite in the confirmation window.
    /// </summary>
    public void SuggestOpenObject(HomeObject value)
    {
        CurrentObjectToBuy = value;
        WantToBuyObjectImage.sprite = value.ShopImage.sprite;
        EnableWantToBuyWindow(true);
    }

    public void OpenObject()
    {
        // An exact balance is enough to buy.
        if (PlayerController.Instance.CurrentPlayerData.CurrencyQuantity >= CurrentObjectToBuy.Price)
        {
            // The price is taken and the object marked achieved before ResetObjects and the coin
            // label refresh, so both read the new state.
            PlayerController.Instance.RemoveCurrency(CurrentObjectToBuy.Price);
            PlayerController.Instance.SetPrecastObjectState(CurrentObjectToBuy.MyIndex, true);
            ResetObjects();
            ResetCoinsText();

            EnableWantToBuyWindow(false);
        }
        else
        {
            // The order matters: both calls write Game.AnyWindowActive, so the reverse order would
            // leave it false while the no-coins window is shown.
            EnableWantToBuyWindow(false);

            EnableNoCoinsWindow(true);
        }
    }

    /// <summary>
    /// Marks the object at this index achieved without checking or taking coins.
    /// </summary>
    public void OpenObject(int index)
    {
        PlayerController.Instance.SetPrecastObjectState(index, true);
        ResetObjects();
        ResetCoinsText();
    }

    public void ResetCoinsText()
    {
        CoinsText.text = PlayerController.Instance.CurrentPlayerData.CurrencyQuantity.ToString();
    }

    public void EnableOptions()
    {
        Options.Instance.EnableOptionsWindow(true);
    }

    /// <summary>
    /// Game.AnyWindowActive is one flag shared by both windows and follows the last call, so
    /// closing either window sets it false.
    /// </summary>
    public void EnableNoCoinsWindow(bool value)
    {
        NoCoinsWindow.SetActive(value);
        Game.AnyWindowActive = value;
    }

    public void EnableWantToBuyWindow(bool value)
    {
        WantToBuyWindow.SetActive(value);
        Game.AnyWindowActive = value;
    }

    public void EnableWorldSelect(bool value)
    {
        WorldSelectObject.SetActive(value);
    }

    /// <summary>
    /// Level select and world select are never shown together. On opening, the header text comes
    /// from a key built from the current world, e.g. world 2 gives world_2_name. The level pages
    /// are reset on every call.
    /// </summary>
    public void EnableLevelSelect(bool value)
    {
        if(value)
        {
            WorldSelectedNameText.text = Localizator.GetText("world_" + PlayerController.Instance.CurrentPlayerData.CurrentWorld.ToString() + "_name");
        }

        LevelSelectObject.SetActive(value);
        LevelPageSwitcher.ResetPage();

        WorldSelectObject.SetActive(!value);
    }

    public void BackToTitle()
    {
        ScenesController.LoadSceneAsync(Scenes.Title);
    }
}
