// Not a Unity type: the host side of the Unity stand-in, used by the start program and the tests to build scenes and run frames.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Host
    {
        private static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        private static readonly List<string> s_SceneOrder = new List<string>();
        private static string s_PendingScene;

        /// <summary>Folder holding the Resources/ text views and tables.</summary>
        public static string ResourcesRoot { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Resources");

        /// <summary>Folder used for persistentDataPath and the PlayerPrefs file.</summary>
        public static string DataPath { get; set; } = Path.Combine(Path.GetTempPath(), "unity-host-data");

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; set; }

        /// <summary>What the scripts' OnGUI drew in the last frame, one line per label or button.</summary>
        public static IList<string> GuiDrawn
        {
            get { return GUI.s_Drawn.AsReadOnly(); }
        }

        public static IList<GameObject> Roots
        {
            get { return LifeCycle.s_Roots.AsReadOnly(); }
        }

        /// <summary>The app goes to the background (false) or comes back (true): the scripts get OnApplicationPause and OnApplicationFocus.</summary>
        public static void SetFocus(bool hasFocus)
        {
            LifeCycle.SendToAll("OnApplicationPause", !hasFocus);
            LifeCycle.SendToAll("OnApplicationFocus", hasFocus);
        }

        public static void RegisterScene(string name, Action build)
        {
            if (!s_Scenes.ContainsKey(name))
            {
                s_SceneOrder.Add(name);
            }
            s_Scenes[name] = build;
        }

        /// <summary>Destroys the roots not marked DontDestroyOnLoad, then builds the named scene.</summary>
        public static void LoadScene(string name)
        {
            Action build;
            if (name == null || !s_Scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject root in LifeCycle.s_Roots.ToArray())
            {
                if (!root.m_DontDestroy)
                {
                    Object.DestroyImmediate(root);
                }
            }
            Application.loadedLevelName = name;
            Application.loadedLevel = s_SceneOrder.IndexOf(name);
            build();
        }

        internal static bool HasScene(string name)
        {
            return name != null && s_Scenes.ContainsKey(name);
        }

        internal static string SceneName(int index)
        {
            return index >= 0 && index < s_SceneOrder.Count ? s_SceneOrder[index] : null;
        }

        internal static void QueueScene(string name)
        {
            s_PendingScene = name;
        }

        internal static bool IsPendingScene()
        {
            return s_PendingScene != null;
        }

        /// <summary>One frame: time, pending scene load, Start, Update, coroutines, invokes, LateUpdate, end of frame, destroys.</summary>
        public static void RunFrame()
        {
            Time.Advance();
            if (s_PendingScene != null)
            {
                string name = s_PendingScene;
                s_PendingScene = null;
                LoadScene(name);
            }
            LifeCycle.RunFrame();
        }

        /// <summary>Clears the world for tests: objects, coroutines, invokes, time, cached assets; keeps the scene table and the folders.</summary>
        public static void Reset()
        {
            LifeCycle.Clear();
            s_PendingScene = null;
            QuitRequested = false;
            Time.Reset();
            Resources.ClearCache();
            Debug.s_Handler = null;
            Application.loadedLevelName = "";
            Application.loadedLevel = -1;
        }
    }
}
