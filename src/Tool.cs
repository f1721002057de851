using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 通用工具
/// </summary>
public static class Tool
{
    /// <summary>
    /// Starts a coroutine on mono that calls action after time seconds; with isRealTime the wait
    /// ignores Time.timeScale.
    /// </summary>
    public static void SetCoroutine(MonoBehaviour mono, Action action, float time, bool isRealTime)
    {
        mono.StartCoroutine(WaitAndCall(action, time, isRealTime));
    }

    static IEnumerator WaitAndCall(Action action, float time, bool isRealTime)
    {
        if (isRealTime)
        {
            yield return new WaitForSecondsRealtime(time);
        }
        else
        {
            yield return new WaitForSeconds(time);
        }
        action();
    }
}
