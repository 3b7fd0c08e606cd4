using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sounds, kept across scenes. Clips holds one clip for each AudioKey, in its
/// order.
/// </summary>
public class AudioController : MonoBehaviour
{
    private static AudioController instance;
    public static AudioController Instance { get { return instance; } set { instance = value; } }

    [SerializeField]
    private AudioSource audioSource;
    public AudioSource AudioSource { get { return audioSource; } set { audioSource = value; } }

    [SerializeField]
    private List<AudioClip> clips;
    public List<AudioClip> Clips { get { return clips; } set { clips = value; } }

    public void Initialize()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);

        LoaderController.Instance.AudioReady = true;
    }

    public static void PlaySound(AudioKey key)
    {
        Instance.AudioSource.PlayOneShot(Instance.Clips[(int)key]);
    }
}
