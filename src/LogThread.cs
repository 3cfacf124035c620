using System.IO;
using UnityEngine;

/// <summary>
/// The client's log file under persistentDataPath. After login it is renamed after the server and
/// the player, so logs of different accounts stay apart.
/// </summary>
public static class LogThread
{
    static string m_logPath;

    static string LogPath
    {
        get
        {
            if (m_logPath == null)
            {
                m_logPath = Path.Combine(Application.persistentDataPath, "log.txt");
            }
            return m_logPath;
        }
    }

    /// <summary>
    /// Moves the current log to log_SERVER_UID.txt, replacing an older log of the same player. A
    /// log that does not exist yet only changes the name used from now on.
    /// </summary>
    public static void RenameLogFile(string serverId, string uid)
    {
        string newPath = Path.Combine(Application.persistentDataPath, "log_" + serverId + "_" + uid + ".txt");
        if (newPath == LogPath)
        {
            return;
        }
        if (File.Exists(LogPath))
        {
            File.Copy(LogPath, newPath, true);
            File.Delete(LogPath);
        }
        m_logPath = newPath;
    }
}
