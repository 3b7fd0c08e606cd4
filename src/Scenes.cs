/// <summary>
/// The game's scenes, by the names they are loaded under.
/// </summary>
public enum Scenes
{
    Title,
    Home,
    Gameplay
}
