using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Serializes and parses game messages by command id and logs each, so a command's traffic can be
/// followed in the log.
/// </summary>
public class DebugNetMsg
{
    public static MemoryStream Serialize(Msg.CmdEnum cmd, object msg)
    {
        MemoryStream ms = new MemoryStream();
        Type type = msg.GetType();
        type.GetMethod("Serialize", new Type[] { typeof(Stream), type }).Invoke(null, new object[] { ms, msg });
        Debug.Log("DebugNetMsg send " + cmd + " " + type.Name + " byte " + ms.Length);
        return ms;
    }

    /// <summary>
    /// The reply to a command is the Msg class named after it with S2C added.
    /// </summary>
    public static object Deserialize(Msg.CmdEnum cmd, byte[] buffer)
    {
        Type type = typeof(Msg.CmdEnum).Assembly.GetType("Msg." + cmd + "S2C");
        Debug.Log("DebugNetMsg receive " + cmd + " " + type.Name + " byte " + buffer.Length);
        return type.GetMethod("Deserialize", new Type[] { typeof(byte[]) }).Invoke(null, new object[] { buffer });
    }
}
