using UnityEngine;

/// <summary>
/// Game-wide state. AnyWindowActive is true while a window is open, and hover and click on the
/// scene's objects wait for it to close.
/// </summary>
public class Game : MonoBehaviour
{
    private static bool anyWindowActive;
    public static bool AnyWindowActive { get { return anyWindowActive; } set { anyWindowActive = value; } }

    public void Initialize()
    {
        LoaderController.Instance.GameReady = true;
    }
}
