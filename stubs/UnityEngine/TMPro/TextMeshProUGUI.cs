// A plain stand-in of the Unity engine's TextMesh Pro: an empty placeholder, only so that `using TMPro;` resolves.
namespace TMPro;

public class TextMeshProUGUI
{
}
