// A plain stand-in of the Unity engine: Engine calls Start, Update and invoked methods by name.
namespace UnityEngine;

public class MonoBehaviour : Component
{
    public void InvokeRepeating(string methodName, float time, float repeatRate)
    {
        Engine.invokes.Add((this, methodName, Engine.time + time, repeatRate));
    }
}
