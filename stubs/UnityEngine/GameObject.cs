// A plain stand-in of the Unity engine. An inactive GameObject stands for a prefab.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject : Object
{
    public string tag;
    internal bool active = true;
    internal List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        Engine.scene.Add(this);
    }

    public Transform transform => GetComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public void SetActive(bool value)
    {
        active = value;
    }

    public static GameObject FindGameObjectWithTag(string tag)
    {
        // This never throws, unlike Unity, which throws for a tag that is not defined.
        return Engine.scene.FirstOrDefault(gameObject => gameObject.active && gameObject.tag == tag);
    }

    // A field that refers to this object or one of its components (gameObject too) refers to the copy's
    internal GameObject Clone()
    {
        // The copy starts active even when the original is an inactive prefab, unlike Unity, where
        // a copy keeps the original's active state.
        GameObject copy = new GameObject(name + "(Clone)") { tag = tag };
        copy.components.Clear();
        Dictionary<Object, Object> copies = new Dictionary<Object, Object> { [this] = copy };
        foreach (Component component in components)
        {
            Component componentCopy = (Component)component.Copy();
            copy.components.Add(componentCopy);
            copies[component] = componentCopy;
        }
        foreach (Component componentCopy in copy.components)
        {
            foreach (FieldInfo field in componentCopy.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (field.GetValue(componentCopy) is Object value && copies.TryGetValue(value, out Object valueCopy))
                {
                    field.SetValue(componentCopy, valueCopy);
                }
            }
        }
        return copy;
    }
}
