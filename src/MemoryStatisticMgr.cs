using UnityEngine;

/// <summary>
/// Logs the memory in use at a named point, to follow a screen's memory from its log.
/// </summary>
public static class MemoryStatisticMgr
{
    public static void Sample(string tag)
    {
        Debug.Log(tag + " memory " + Profiler.GetTotalAllocatedMemory() / 1024 + "KB");
    }
}
