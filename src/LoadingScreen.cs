using System.Collections;
using UnityEngine;

/// <summary>
/// Shown while a scene loads, kept across scenes.
/// </summary>
public class LoadingScreen : MonoBehaviour
{
    private static LoadingScreen instance;
    public static LoadingScreen Instance { get { return instance; } set { instance = value; } }

    [SerializeField]
    private GameObject loadingObject;
    public GameObject LoadingObject { get { return loadingObject; } set { loadingObject = value; } }

    public void Initialize()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);

        LoaderController.Instance.LoadingScreenReady = true;
    }

    /// <summary>
    /// Shows the screen until the load is done.
    /// </summary>
    public void Show(AsyncOperation operation)
    {
        LoadingObject.SetActive(true);
        StartCoroutine(WaitForLoad(operation));
    }

    IEnumerator WaitForLoad(AsyncOperation operation)
    {
        while (!operation.isDone)
        {
            yield return null;
        }
        LoadingObject.SetActive(false);
    }
}
