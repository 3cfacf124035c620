using UnityEngine;

/// <summary>
/// Frees the assets that nothing uses any more, after a big screen or scene is left.
/// </summary>
public static class ClearUnLoadUnUseAesset
{
    public static void UnLoadUnUseAesset()
    {
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
}
