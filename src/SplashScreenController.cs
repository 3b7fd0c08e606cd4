using UnityEngine;

/// <summary>
/// Splash screen of the boot scene. It shows for its time on the clock, then hides and reports
/// ready.
/// </summary>
public class SplashScreenController : MonoBehaviour
{
    [SerializeField]
    private GameObject splashObject;
    public GameObject SplashObject { get { return splashObject; } set { splashObject = value; } }

    [SerializeField]
    private float duration;
    public float Duration { get { return duration; } set { duration = value; } }

    public void Initialize()
    {
        SplashObject.SetActive(true);
        Invoke("Hide", Duration);
    }

    private void Hide()
    {
        SplashObject.SetActive(false);
        LoaderController.Instance.SplashScreenReady = true;
    }
}
