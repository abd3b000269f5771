// A plain stand-in of the Unity engine, kept in memory. A key read as another type than it was stored gives the default.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs
{
    static Dictionary<string, object> prefs = new Dictionary<string, object>();

    public static void SetString(string key, string value) { prefs[key] = value; }
    public static void SetFloat(string key, float value) { prefs[key] = value; }
    public static void SetInt(string key, int value) { prefs[key] = value; }

    public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
    public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
    public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }

    static T Get<T>(string key, T defaultValue)
    {
        return prefs.TryGetValue(key, out object value) && value is T stored ? stored : defaultValue;
    }

    /// <summary>
    /// Does nothing here. Unity writes the preferences to disk.
    /// </summary>
    public static void Save() { }

    public static void DeleteAll() { prefs.Clear(); }
}
