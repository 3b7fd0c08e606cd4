using System.Collections;
using UnityEngine;

/// <summary>
/// A selectable tile that grows a little under the pointer and shrinks back when it leaves. Each
/// call stops the one before, so the later one wins.
/// </summary>
public class WindowSelect : MonoBehaviour
{
    protected IEnumerator Scale()
    {
        StopAllCoroutines();
        return ScaleTo(Vector3.one * 1.1f);
    }

    protected IEnumerator Normalize()
    {
        StopAllCoroutines();
        return ScaleTo(Vector3.one);
    }

    IEnumerator ScaleTo(Vector3 target)
    {
        while (transform.localScale != target)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, target, 0.05f);
            yield return null;
        }
    }
}
