using System.Collections.Generic;

/// <summary>
/// Counts the live objects of each class that reports its construction (New) and finalization
/// (Delete); Delete runs on the finalizer thread, hence the lock.
/// </summary>
public static class StatAlloc
{
    private static readonly Dictionary<string, int> s_counts = new Dictionary<string, int>();

    public static void New(string name)
    {
        Add(name, 1);
    }

    public static void Delete(string name)
    {
        Add(name, -1);
    }

    private static void Add(string name, int change)
    {
        lock (s_counts)
        {
            int count;
            s_counts.TryGetValue(name, out count);
            s_counts[name] = count + change;
        }
    }
}
