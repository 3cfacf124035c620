// Stand-in for Unity's device services (GUI immediate mode, Handheld, Network, Caching, Profiler, the Android Java bridge): plain stand-ins with nothing behind them.
using System;

namespace UnityEngine
{
    public static class GUI
    {
        public static void Label(Rect position, string text)
        {
        }

        public static bool Button(Rect position, string text)
        {
            return false;
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            return value;
        }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
        {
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
            get { return "127.0.0.1"; }
        }
    }

    public static class Caching
    {
        public static bool CleanCache()
        {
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

    /// <summary>No Java VM here: calls do nothing and answer the type's default ("" for strings).</summary>
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Blank<T>();
        }

        public T GetStatic<T>(string fieldName)
        {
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
