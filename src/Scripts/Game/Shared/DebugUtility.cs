using UnityEngine;

public static class DebugUtility
{
    //Logs an error when a component that source looked for on onObject is missing
    public static void HandleErrorIfNullGetComponent<TO, TS>(Component component, Component source, GameObject onObject)
    {
        // Unity's Object equality applies here, so a destroyed component also counts as missing.
        if (component == null)
        {
            Debug.LogError("Error: " + source.GetType().Name + " on " + source.gameObject.name + " found no " + typeof(TO).Name + " on " + onObject.name);
        }
    }
}
