// A plain stand-in of the Unity engine.
namespace UnityEngine;

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }
}
