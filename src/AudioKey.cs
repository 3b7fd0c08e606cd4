/// <summary>
/// The game's sounds, in the order of AudioController.Clips.
/// </summary>
public enum AudioKey
{
    EnableObject,
    Hit
}
