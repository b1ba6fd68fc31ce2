/*
 * Runs coroutines on one spawned singleton so static callers can start and stop them. Start and
 * stop do nothing outside play mode, where Start returns null.
 */
using System.Collections;
using UnityEngine;
public class CoroutineEx : SingletonSpawningMonoBehaviour<CoroutineEx>
{
    public static Coroutine Start(IEnumerator function)
    {
        if (Application.isPlaying)
        {
           return SingletonSpawningMonoBehaviour<CoroutineEx>.Instance.StartCoroutine(function);
        }

        return null;
    }
    public static void Stop(IEnumerator function)
    {
        if (Application.isPlaying)
        {
            SingletonSpawningMonoBehaviour<CoroutineEx>.Instance.StopCoroutine(function);
        }
    }
    public static void Stop(Coroutine coroutine)
    {
        if (Application.isPlaying && coroutine != null)
        {
            SingletonSpawningMonoBehaviour<CoroutineEx>.Instance.StopCoroutine(coroutine);
            coroutine = null;
        }
    }
    public static void StopAll()
    {
        if (Application.isPlaying)
        {
            SingletonSpawningMonoBehaviour<CoroutineEx>.Instance.StopAllCoroutines();
        }
    }
    /// <summary>
    /// Drains the enumerator synchronously on the calling thread and recurses into yielded
    /// IEnumerators. A non-null yield of any other type, such as a yield instruction, stops
    /// draining that enumerator, so its remaining steps are not run.
    /// </summary>
    public static void Wait(IEnumerator function)
    {
        while (function.MoveNext())
        {
            if (function.Current != null)
            {
                var temp = function.Current as IEnumerator;
                if (temp != null)
                {
                    Wait(temp);
                }
                else
                {
                    break;
                }
            }
        }
    }
}
