/*
 * Holds one configured map trigger. Initialize invokes AchievedEvent when the target level is open
 * with at least one star and the referenced other event is not yet achieved, and returns whether
 * it fired. It does not mark the event achieved itself; MapController.AchievedOtherEvent saves
 * that state.
 */
using UnityEngine;
using UnityEngine.Events;

[System.Serializable]
public class MapEvent
{
    [Space]
    [SerializeField]
    private int otherEventId;
    public int OtherEventId { get { return otherEventId; } set { otherEventId = value; } }

    [Space]
    [SerializeField]
    private int worldToAchieved;
    public int WorldToAchieved { get { return worldToAchieved; } set { worldToAchieved = value; } }

    [Space]
    [SerializeField]
    private int levelToAchieved;
    public int LevelToAchieved { get { return levelToAchieved; } set { levelToAchieved = value; } }

    [Space]
    [SerializeField]
    private UnityEvent achievedEvent;
    public UnityEvent AchievedEvent { get { return achievedEvent; } set { achievedEvent = value; } }

    public bool Initialize()
    {
        LevelData levelData = PlayerController.Instance.GetLevelState(WorldToAchieved, LevelToAchieved);

        if (levelData.IsOpen && levelData.StarsCount > 0 &&
            !PlayerController.Instance.GetOtherEvent(OtherEventId).Achieved)
        {
            AchievedEvent?.Invoke();

            return true;
        }

        return false;
    }
}
