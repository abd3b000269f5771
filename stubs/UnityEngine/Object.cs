// A plain stand-in of the Unity engine. A destroyed object equals null.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name;
    internal bool destroyed;

    public static T Instantiate<T>(T original) where T : Object
    {
        return (T)(Object)((GameObject)(Object)original).Clone();
    }

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        GameObject copy = (GameObject)(Object)Instantiate(original);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return (T)(Object)copy;
    }

    public static void Destroy(Object obj)
    {
        // Destruction here takes effect at once and removes the object from the scene, whereas
        // Unity delays it until the end of the frame.
        obj.destroyed = true;
        if (obj is GameObject gameObject)
        {
            gameObject.components.ForEach(component => component.destroyed = true);
            Engine.scene.Remove(gameObject);
        }
    }

    public static T[] FindObjectsOfType<T>() where T : Object
    {
        return Engine.scene.Where(gameObject => gameObject.active).SelectMany(gameObject => gameObject.components).OfType<T>().ToArray();
    }

    internal Object Copy()
    {
        return (Object)MemberwiseClone();
    }

    static bool Alive(Object obj)
    {
        return !ReferenceEquals(obj, null) && !obj.destroyed;
    }

    public static bool operator ==(Object a, Object b)
    {
        return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
    }

    public static bool operator !=(Object a, Object b)
    {
        return !(a == b);
    }
}
