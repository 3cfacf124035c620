using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The debug log panel that the main city's log button and the command panel open. It shows in
/// its "log" label every line logged since the start, as HandleLog took them from the log
/// callback, and closes on "Close".
/// </summary>
public class LogPanel : MonoBehaviour
{
    private static readonly List<string> s_lines = new List<string>();

    public static void HandleLog(string condition, string stackTrace, LogType type)
    {
        lock (s_lines)
        {
            s_lines.Add(type + " " + condition);
        }
    }

    void Awake()
    {
        UILabel log = GUtil.FindGameObjectInChildren("log", transform).GetComponent<UILabel>();
        lock (s_lines)
        {
            log.text = string.Join("\n", s_lines.ToArray());
        }
        GUtil.FindGameObjectInChildren("Close", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(delegate () { Destroy(gameObject); }));
    }
}
