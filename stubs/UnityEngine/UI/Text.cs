// A plain stand-in of the Unity engine.
namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
    public string text;
}
