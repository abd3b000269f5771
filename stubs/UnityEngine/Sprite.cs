// A plain stand-in of the Unity engine.
namespace UnityEngine;

public class Sprite : Object
{
}
