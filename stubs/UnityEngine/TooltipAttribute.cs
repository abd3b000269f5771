// A plain stand-in of the Unity engine.
namespace UnityEngine;

public class TooltipAttribute : System.Attribute
{
    public TooltipAttribute(string tooltip) { }
}
