// A plain stand-in of the Unity engine: Engine.Step sets deltaTime.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime;
}
