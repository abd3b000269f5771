// A plain stand-in of the Unity engine: a rotation held as Euler angles.
namespace UnityEngine;

public struct Quaternion
{
    public Vector3 eulerAngles;
}
