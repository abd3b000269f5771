// A plain stand-in of the Unity engine.
namespace UnityEngine;

public class HeaderAttribute : System.Attribute
{
    public HeaderAttribute(string header) { }
}
