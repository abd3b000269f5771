// A plain stand-in of the Unity engine.
namespace UnityEngine;

public struct Color
{
}
