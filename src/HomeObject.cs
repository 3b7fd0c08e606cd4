/*
 * Represents one home object, shown either as placed in the home (MainObject) or as an entry in
 * the shop (ShopObject), as chosen by the Enable setter. HomeController calls Initialize to put
 * the shop entry at its slot at once, and Reset to slide it there. Open hands the object to
 * HomeController for purchase. Hovering shows a half-transparent preview of MainObject after 0.75
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HomeObject : MonoBehaviour
{
    [SerializeField]
    private bool enable;
    /// <summary>
    /// The shop entry is shown exactly when the object is not enabled. A normal object shows
    /// MainObject when enabled. An IsHide object does the reverse and leaves MainObject untouched
    /// while its Animator is enabled.
    /// </summary>
    public bool Enable
    {
        get { return enable; }
        set
        {
            enable = value;
            if (IsHide)
            {
                if (!Animator.enabled)
                {
                    MainObject.SetActive(!enable);
                }

                ShopObject.SetActive(!enable);
            }
            else
            {
                MainObject.SetActive(enable);

                ShopObject.SetActive(!enable);
            }
        }
    }

    [Space]
    [SerializeField]
    private int myIndex;
    public int MyIndex { get { return myIndex; } set { myIndex = value; } }

    [Space]
    [SerializeField]
    private bool isHide;
    public bool IsHide { get { return isHide; } set { isHide = value; } }

    [Space]
    [SerializeField]
    private int price;
    public int Price { get { return price; } set { price = value; } }

    [Space]
    [SerializeField]
    private GameObject mainObject;
    public GameObject MainObject { get { return mainObject; } set { mainObject = value; } }

    [SerializeField]
    private GameObject shopObject;
    public GameObject ShopObject { get { return shopObject; } set { shopObject = value; } }

    [Space]
    [SerializeField]
    private TextMeshProUGUI priceText;
    public TextMeshProUGUI PriceText { get { return priceText; } set { priceText = value; } }

    [Space]
    [SerializeField]
    private Image mainImage;
    public Image MainImage { get { return mainImage; } set { mainImage = value; } }

    [SerializeField]
    private Image shopImage;
    public Image ShopImage { get { return shopImage; } set { shopImage = value; } }

    [Space]
    [SerializeField]
    private Animator animator;
    public Animator Animator { get { return animator; } set { animator = value; } }

    [Space]
    [SerializeField]
    private Vector3 finishPosition;
    public Vector3 FinishPosition { get { return finishPosition; } set { finishPosition = value; } }

    public void Initialize(bool value, int index)
    {
        Enable = value;

        PriceText.text = Price.ToString();

        // Slots step from StartPosition, e.g. start (0,0,0), step (200,0,0) and index 2 give
        // (400,0,0); achieved objects get index -1, one step before the start.
        FinishPosition = HomeController.Instance.StartPosition + HomeController.Instance.StepPosition * index;
        ShopObject.transform.localPosition = FinishPosition;

        if (!Enable)
        {
            MainImage = MainObject.GetComponent<Image>();
            // Needs a child named Image under ShopObject; SuggestOpenObject copies its sprite into
            // the confirmation window.
            ShopImage = ShopObject.transform.Find("Image").GetComponent<Image>();
        }
    }

    public void Open()
    {
        HomeController.Instance.SuggestOpenObject(this);
    }

    public void Reset(bool value, int index)
    {
        Enable = value;

        if(!value)
        {
            // Cancels any earlier slide so two MoveToFinish loops never move the entry at once.
            StopAllCoroutines();

            FinishPosition = HomeController.Instance.StartPosition + HomeController.Instance.StepPosition * index;
            StartCoroutine(MoveToFinish());
        }
    }

    public void MouseEnter()
    {
        Invoke("Show", 0.75f);
    }

    public void MouseExit()
    {
        CancelInvoke("Show");

        // Restores full opacity; only non-hidden objects hide MainObject again, so an IsHide
        // object keeps it shown.
        if(MainObject.activeInHierarchy)
        {
            if (MainImage != null)
            {
                MainImage.color = new Color(1, 1, 1, 1);
            }

            if(!IsHide)
            {
                MainObject.SetActive(false);
            }
        }
    }

    void Show()
    {
        if (MainImage != null)
        {
            MainImage.color = new Color(1, 1, 1, 0.5f);
        }

        MainObject.SetActive(true);
    }

    /// <summary>
    /// Picks one of four animator states by IsHide and whether MainObject is active. Enabling the
    /// Animator first also stops the Enable setter from touching MainObject for IsHide objects.
    /// </summary>
    public void EnableAnimation()
    {
        Animator.enabled = true;

        if(!IsHide)
        {
            if(MainObject.activeInHierarchy)
            {
                animator.Play("Enable Active Object");
            }
            else
            {
                animator.Play("Enable Object");
            }
        }
        else
        {
            if (MainObject.activeInHierarchy)
            {
                animator.Play("Hide Active Object");
            }
            else
            {
                animator.Play("Hide Object");
            }
        }
    }

    IEnumerator MoveToFinish()
    {
        while(ShopObject.transform.localPosition != FinishPosition)
        {
            // Moves at most 5 units per frame, whatever the frame time, e.g. a 12 unit gap takes 3
            // frames. MoveTowards lands exactly on the target, so the equality test ends the loop.
            ShopObject.transform.localPosition = Vector3.MoveTowards(ShopObject.transform.localPosition, FinishPosition, 5);
            yield return null;
        }
    }
}
