// Stand-in for Unity's Application: data folders under Host.DataPath, fixed platform facts, LoadLevel through the Host scene table, Quit as a flag.
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Reports fixed platform facts and keeps its folders under the host's data path. LoadLevel
    /// queues a scene on the host, and LoadLevelAsync counts as done once no scene is pending.
    /// </summary>
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        private static bool s_Quitting;

        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; } = -1;

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static string version
        {
            get { return "1.0"; }
        }

        public static string persistentDataPath
        {
            get { return Folder("persistent"); }
        }

        /// <summary>The package's read-only StreamingAssets, shipped beside the views as Resources/StreamingAssets.</summary>
        public static string streamingAssetsPath
        {
            get { return Path.Combine(Host.ResourcesRoot, "StreamingAssets").Replace('\\', '/'); }
        }

        private static string Folder(string sub)
        {
            string path = sub.Length == 0 ? Host.DataPath : Path.Combine(Host.DataPath, sub);
            Directory.CreateDirectory(path);
            return path.Replace('\\', '/');
        }

        /// <summary>Sends OnApplicationQuit to the scripts once, saves PlayerPrefs and sets Host.QuitRequested.</summary>
        public static void Quit()
        {
            if (!s_Quitting)
            {
                s_Quitting = true;
                LifeCycle.SendToAll("OnApplicationQuit", null);
                PlayerPrefs.Save();
                s_Quitting = false;
            }
            Host.QuitRequested = true;
        }

        /// <summary>
        /// Only logs the address, where Unity would open it.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }

        public static void RegisterLogCallback(LogCallback handler)
        {
            Debug.s_Handler = handler;
        }

        /// <summary>
        /// Does nothing here, where Unity would save a PNG of the screen.
        /// </summary>
        public static void CaptureScreenshot(string filename)
        {
        }

        public static void LoadLevel(string name)
        {
            if (!Host.HasScene(name))
            {
                Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            Host.QueueScene(name);
        }

        public static void LoadLevel(int index)
        {
            string name = Host.SceneName(index);
            if (name == null)
            {
                Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            Host.QueueScene(name);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            LoadLevel(name);
            return new AsyncOperation { m_IsDone = () => !Host.IsPendingScene() };
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }
}
