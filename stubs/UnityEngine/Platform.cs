// Stand-in for Unity's device services (GUI immediate mode, Handheld, Network, Caching, Profiler, the Android Java bridge): plain stand-ins with nothing behind them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Draws nothing: the labels and buttons of the last OnGUI pass are kept as lines for the host's dump; no button is ever pressed.</summary>
    public static class GUI
    {
        internal static readonly List<string> s_Drawn = new List<string>();

        public static void Label(Rect position, string text)
        {
            s_Drawn.Add("label \"" + text + "\"");
        }

        public static bool Button(Rect position, string text)
        {
            s_Drawn.Add("button \"" + text + "\"");
            return false;
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            // The value comes back unchanged, as if never dragged; Unity returns the value the
            // user set.
            return value;
        }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
        {
            // The position comes back unchanged; Unity returns the position after the user
            // scrolls.
            return scrollPosition;
        }

        public static void EndScrollView()
        {
        }
    }

    public static class Handheld
    {
        /// <summary>No movie player here: reports that the movie didn't play.</summary>
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            return false;
        }
    }

    public enum FullScreenMovieControlMode
    {
        Full = 0,
        Minimal = 1,
        CancelOnInput = 2,
        Hidden = 3
    }

    public static class Network
    {
        public static NetworkPlayer player
        {
            get { return new NetworkPlayer(); }
        }
    }

    public struct NetworkPlayer
    {
        public string ipAddress
        {
            // A fixed loopback address, where Unity reports this device's address.
            get { return "127.0.0.1"; }
        }
    }

    public static class Caching
    {
        public static bool CleanCache()
        {
            // Nothing is deleted here; Unity clears its cache of downloaded bundles.
            return true;
        }
    }

    public static class Profiler
    {
        public static uint GetTotalAllocatedMemory()
        {
            return (uint)Math.Min(GC.GetTotalMemory(false), uint.MaxValue);
        }

        public static uint GetTotalReservedMemory()
        {
            return (uint)Math.Min(GC.GetGCMemoryInfo().HeapSizeBytes, uint.MaxValue);
        }

        public static uint GetMonoUsedSize()
        {
            return GetTotalAllocatedMemory();
        }

        public static uint GetMonoHeapSize()
        {
            return GetTotalReservedMemory();
        }

        public static void BeginSample(string name)
        {
        }

        public static void EndSample()
        {
        }

        public static uint GetTotalUnusedReservedMemory()
        {
            return GetTotalReservedMemory() - Math.Min(GetTotalAllocatedMemory(), GetTotalReservedMemory());
        }
    }

    /// <summary>No Java VM here: a call is only logged and answers the type's default ("" for strings).</summary>
    public class AndroidJavaObject : IDisposable
    {
        private readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_ClassName = className;
        }

        /// <summary>Logs the call, as the Java side would receive it.</summary>
        public void Call(string methodName, params object[] args)
        {
            Debug.Log("AndroidJavaObject " + m_ClassName + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            // Answers a blank value and, unlike the void Call, logs nothing; Unity calls the Java
            // method.
            return Blank<T>();
        }

        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(m_ClassName + "." + fieldName);
            }
            return Blank<T>();
        }

        internal static T Blank<T>()
        {
            if (typeof(T) == typeof(string))
            {
                return (T)(object)"";
            }
            if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)))
            {
                return (T)(object)new AndroidJavaObject(typeof(T).Name);
            }
            return default(T);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
