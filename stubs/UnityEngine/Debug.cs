// Stand-in for Unity's Debug: writes logs to the console (warnings and errors to stderr) and to the registered log callbacks.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        internal static Application.LogCallback s_Handler;

        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }

        /// <summary>
        /// Does nothing in this stub; in Unity it pauses the Editor's play mode.
        /// </summary>
        public static void Break()
        {
        }

        private static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            if (type == LogType.Log)
            {
                Console.Out.WriteLine(text);
            }
            else
            {
                Console.Error.WriteLine(type + ": " + text);
            }
            Application.LogCallback handlers = s_Handler;
            if (handlers != null)
            {
                Exception e = message as Exception;
                string trace = e != null ? e.StackTrace ?? "" : Environment.StackTrace;
                handlers(e != null ? e.GetType().Name + ": " + e.Message : text, trace, type);
            }
        }
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }
}
