// Stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// Plays animation states; the stand-in draws nothing and only remembers the state asked for.
/// </summary>
public class Animator : Behaviour
{
    public string State { get; private set; }

    public void Play(string stateName)
    {
        State = stateName;
    }
}
