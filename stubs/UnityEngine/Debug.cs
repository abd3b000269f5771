// A plain stand-in of the Unity engine: the console is the error output.
namespace UnityEngine;

public static class Debug
{
    public static void LogError(object message)
    {
        System.Console.Error.WriteLine(message);
    }
}
