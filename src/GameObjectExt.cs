using UnityEngine;

/// <summary>
/// GameObject helpers used as extension methods.
/// </summary>
public static class GameObjectExt
{
    /// <summary>
    /// The object's component of type T, added first if it has none, so it never carries two.
    /// </summary>
    public static T AddNoReapeatComponent<T>(this GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        if (component == null)
        {
            component = go.AddComponent<T>();
        }
        return component;
    }

    /// <summary>
    /// Sets the object's world position, like CameraExt.ChangePos for cameras.
    /// </summary>
    public static void ChangePos(this GameObject go, Vector3 pos)
    {
        go.transform.position = pos;
    }
}
