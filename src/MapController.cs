/*
 * Sets up the world map. Awake refreshes every MapLevel from saved data, scrolls the map to the
 * last level the player can reach and makes it pulsate, then fires the first pending MapEvent.
 * OpenWorld unlocks a world later and refreshes its levels, and AchievedOtherEvent saves an event
 * as done.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class MapController : MonoBehaviour
{
    private static MapController instance;
    public static MapController Instance { get { return instance; } set { instance = value; } }

    [Space]
    [SerializeField]
    private ScrollRectMover scrollRectMover;
    public ScrollRectMover ScrollRectMover { get { return scrollRectMover; } set { scrollRectMover = value; } }

    [Space]
    [SerializeField]
    private List<MapLevel> levels;
    public List<MapLevel> Levels { get { return levels; } set { levels = value; } }

    [Space]
    [SerializeField]
    private List<MapEvent> mapEvents;
    public List<MapEvent> MapEvents { get { return mapEvents; } set { mapEvents = value; } }

    private void Awake()
    {
        instance = this;

        for (int i = 0; i < Levels.Count; i++)
        {
            Levels[i].Initialize();
        }

        // Stops at the first closed level and focuses the one before it.
        for (int i = 0; i < Levels.Count; i++)
        {
            if(!Levels[i].LevelData.IsOpen)
            {
                    Transform levelParent = Levels[i - 1].transform.parent;
                    float max = ScrollRectMover.ScrollRectBasePosition.x;

                    // The level is briefly moved under the scroll content, keeping its world
                    // position, so its x can be read in content space. The content is shifted by
                    // minus that x, clamped to plus or minus ScrollRectBasePosition.x, e.g. x 900
                    // with a limit of 600 gives -600. The level then goes back to its parent, with
                    // scale reset after each move.
                    Levels[i - 1].transform.SetParent(ScrollRectMover.ScrollRect.content.transform, true);
                    Levels[i - 1].transform.localScale = Vector3.one;
                    ScrollRectMover.ScrollRect.content.transform.localPosition = new Vector3(Mathf.Clamp(-Levels[i - 1].transform.localPosition.x, -max, max), 0);
                    Levels[i - 1].transform.SetParent(levelParent);
                    Levels[i - 1].transform.localScale = Vector3.one;

                    // WorldsData is indexed by WorldId minus one; in a locked world the map still
                    // scrolls but nothing pulsates.
                    if (!PlayerController.Instance.CurrentPlayerData.WorldsData[Levels[i - 1].WorldId - 1].IsOpen)
                    {
                        break;
                    }

                    Levels[i - 1].Pulsate(true);

                    break;
            }

            // Reached only when every level is open; the last level is focused without pulsing.
            if(i == Levels.Count - 1)
            {
                Transform levelParent = Levels[i].transform.parent;
                float max = ScrollRectMover.ScrollRectBasePosition.x;

                Levels[i].transform.SetParent(ScrollRectMover.ScrollRect.content.transform, true);
                Levels[i].transform.localScale = Vector3.one;
                ScrollRectMover.ScrollRect.content.transform.localPosition = new Vector3(Mathf.Clamp(-Levels[i].transform.localPosition.x, -max, max), 0);
                Levels[i].transform.SetParent(levelParent);
                Levels[i].transform.localScale = Vector3.one;

                break;
            }
        }

        for (int i = 0; i < MapEvents.Count; i++)
        {
            // Only the first event that fires runs on each map load.
            if(MapEvents[i].Initialize())
            {
                break;
            }
        }
    }

    public void EnableOptions()
    {
        Options.Instance.EnableOptionsWindow(true);
    }

    public void BackToTitle()
    {
        ScenesController.LoadSceneAsync(Scenes.Title);
    }

    public void AchievedOtherEvent(int id)
    {
        PlayerController.Instance.SetOtherEventState(id, true);
    }

    public void OpenWorld(int worldId)
    {
        PlayerController.Instance.SetWorldState(worldId, true);

        for (int i = 0; i < Levels.Count; i++)
        {
            if (Levels[i].WorldId == worldId)
            {
                // Running Initialize again updates sprites and stars now that the world is open;
                // the world's level with Id 1 pulsates.
                Levels[i].Initialize();

                if (Levels[i].Id == 1)
                {
                    Levels[i].Pulsate(true);
                }
            }
        }
    }
}
