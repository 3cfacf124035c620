// Stand-in for the iOS keychain plug-in: the values are kept for the run, in memory.
using System.Collections.Generic;

public static class iosKeyChain
{
    private static readonly Dictionary<string, string> s_values = new Dictionary<string, string>();

    public static string loadKeyChainWrap(string key)
    {
        string value;
        return s_values.TryGetValue(key, out value) ? value : string.Empty;
    }

    public static void saveKeyChainWrap(string key, string value)
    {
        s_values[key] = value;
    }
}
