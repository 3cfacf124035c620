using UnityEngine;

/// <summary>
/// Named profiler samples around slow screen set-ups.
/// </summary>
public static class ProfilerWrap
{
    public static void BeginSample(string name)
    {
        Profiler.BeginSample(name);
    }

    /// <summary>
    /// Ends the innermost open sample; name only pairs it with its BeginSample in the code.
    /// </summary>
    public static void EndSample(string name)
    {
        Profiler.EndSample();
    }
}
