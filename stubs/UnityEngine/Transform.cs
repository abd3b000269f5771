// A plain stand-in of the Unity engine: where a GameObject stands and how it is turned.
namespace UnityEngine;

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;

    public void Rotate(float xAngle, float yAngle, float zAngle)
    {
        Vector3 angles = rotation.eulerAngles;
        rotation.eulerAngles = new Vector3(angles.x + xAngle, angles.y + yAngle, angles.z + zAngle);
    }
}
