using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The map's scroll view. The content's x stays within ± ScrollRectBasePosition.x.
/// </summary>
public class ScrollRectMover : MonoBehaviour
{
    [SerializeField]
    private ScrollRect scrollRect;
    public ScrollRect ScrollRect { get { return scrollRect; } set { scrollRect = value; } }

    [SerializeField]
    private Vector3 scrollRectBasePosition;
    public Vector3 ScrollRectBasePosition { get { return scrollRectBasePosition; } set { scrollRectBasePosition = value; } }
}
