using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Puts objects into the scene as a loaded scene does: fields are set before Awake and OnEnable run.
/// </summary>
static class Scene
{
    public static T Add<T>(Action<T> set) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T component = go.AddComponent<T>();
        set(component);
        go.SetActive(true);
        return component;
    }

    public static CameraManager CameraRig()
    {
        GameObject blackCamera = new GameObject("BlackCamera");
        blackCamera.SetActive(false);
        return Add<CameraManager>(m =>
        {
            m.MainCamera = m.gameObject.AddComponent<Camera>();
            m.gameObject.AddComponent<MotionBlur>().enabled = false;
            m.blackCamera = blackCamera;
        });
    }

    public static void Steps(int count, float deltaTime)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step(deltaTime);
        }
    }

    /// <summary>
    /// The messages logged while act runs.
    /// </summary>
    public static List<KeyValuePair<LogType, string>> Logs(Action act)
    {
        List<KeyValuePair<LogType, string>> logs = new List<KeyValuePair<LogType, string>>();
        Application.LogCallback handler = (condition, stackTrace, type) => logs.Add(new KeyValuePair<LogType, string>(type, condition));
        Application.logMessageReceived += handler;
        try
        {
            act();
        }
        finally
        {
            Application.logMessageReceived -= handler;
        }
        return logs;
    }
}
