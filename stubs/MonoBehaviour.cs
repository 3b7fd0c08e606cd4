// Stand-in for the Unity engine.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// A script. Its coroutines and Invokes wait in one list until Time.NextFrame finds them due.
/// </summary>
public class MonoBehaviour : Behaviour
{
    private static readonly List<(MonoBehaviour owner, IEnumerator routine, string method, float due)> pending =
        new List<(MonoBehaviour owner, IEnumerator routine, string method, float due)>();

    /// <summary>
    /// Runs the first step at once; `yield return null` resumes on the next frame and
    /// WaitForSeconds once that long has passed on the clock.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            pending.Add((this, routine, null, Time.time + (wait == null ? 0 : wait.Seconds)));
        }
    }

    public void StopAllCoroutines()
    {
        pending.RemoveAll(item => item.owner == this && item.routine != null);
    }

    public void Invoke(string methodName, float time)
    {
        pending.Add((this, null, methodName, Time.time + time));
    }

    public void CancelInvoke(string methodName)
    {
        pending.RemoveAll(item => item.owner == this && item.method == methodName);
    }

    internal void Call(string methodName)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke(this, null);
    }

    /// <summary>
    /// Runs what was due when the frame began; what those steps add waits for a later frame.
    /// </summary>
    internal static void RunDue()
    {
        foreach (var item in pending.FindAll(item => item.due <= Time.time))
        {
            if (pending.Remove(item))
            {
                if (item.routine != null)
                {
                    item.owner.StartCoroutine(item.routine);
                }
                else
                {
                    item.owner.Call(item.method);
                }
            }
        }
    }
}
