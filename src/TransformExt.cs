using UnityEngine;

/// <summary>
/// Transform shortcuts used as extension methods, like CameraExt's for cameras.
/// </summary>
public static class TransformExt
{
    public static void ChangePos(this Transform trans, Vector3 pos)
    {
        trans.position = pos;
    }
}
