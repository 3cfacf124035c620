/*
 * Loads an asset by path from Unity's Resources folders; Unity returns null when none exists.
 */
using UnityEngine;

public static class ResourcesWrapper
{
    public static Object Load(string path)
    {
        return Resources.Load(path);
    }
}
