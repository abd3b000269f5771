// A plain stand-in of the Unity engine.
namespace UnityEngine;

public static class Random
{
    static System.Random random = new System.Random();

    // Between min and max, both included.
    public static float Range(float min, float max)
    {
        return min + (float)random.NextDouble() * (max - min);
    }

    // From min up to max, max excluded.
    public static int Range(int min, int max)
    {
        return random.Next(min, max);
    }
}
