// A plain stand-in of the Unity engine: the host's own part, the scene and its frame loop.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    internal static List<GameObject> scene = new List<GameObject>();
    internal static List<(MonoBehaviour behaviour, string methodName, float due, float repeatRate)> invokes = new();
    internal static float time;
    static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    // One frame: Start once, Update, then the invokes that fell due
    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        time += deltaTime;
        MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
        foreach (MonoBehaviour behaviour in behaviours)
        {
            if (started.Add(behaviour))
            {
                Call(behaviour, "Start");
            }
        }
        foreach (MonoBehaviour behaviour in behaviours)
        {
            Call(behaviour, "Update");
        }
        for (int i = 0; i < invokes.Count; i++)
        {
            var (behaviour, methodName, due, repeatRate) = invokes[i];
            if (due <= time && behaviour.gameObject.active)
            {
                invokes[i] = (behaviour, methodName, due + repeatRate, repeatRate);
                Call(behaviour, methodName);
            }
        }
    }

    public static void Clear()
    {
        scene.Clear();
        invokes.Clear();
        started.Clear();
        time = 0f;
        Time.deltaTime = 0f;
    }

    // As in Unity, an exception is logged and the frame goes on
    static void Call(MonoBehaviour behaviour, string methodName)
    {
        if (behaviour.destroyed)
        {
            return;
        }
        try
        {
            behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(behaviour, null);
        }
        catch (TargetInvocationException e)
        {
            Debug.LogError(e.InnerException);
        }
    }
}
