// The start: does the Unity host's part. It registers the scenes, opens the first one, runs frames
// about 30 times a second and takes wait/click/type/active/cmd/dump/quit lines from stdin or a file.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

namespace Player
{
    /// <summary>
    /// Runs the program headlessly: Main reads the options, Setup registers the scenes, a reader
    /// thread queues command lines, and a paced frame loop runs one frame and then takes queued
    /// commands until a wait, a quit or the end of input.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Scenes are not written: each is the list of root objects and components (by type name)
        /// that the code expects to find in it. "a/b: C" puts b under the root a.
        /// </summary>
        public static readonly Dictionary<string, string[]> Scenes = new Dictionary<string, string[]>
        {
            { "FirstScene", new[] { "UIRoot: UIRoot, UIPanel", "UIRoot/UICamera: Camera, UICamera", "DownloadAsset: DownloadAsset" } },
            { "UpdateScene", new[] { "UIRoot: UIRoot, UIPanel", "UIRoot/UICamera: Camera, UICamera", "CheckUpdateNew: CheckUpdateNew" } },
            { "ChoseLanguage", new[] { "UIRoot: UIRoot, UIPanel", "UIRoot/UICamera: Camera, UICamera", "ChoseLanguage: ChoseLanguage" } },
            { "Login", new[] { "UIRoot: UIRoot, UIPanel", "UIRoot/UICamera: Camera, UICamera", "StartUp: StartUp" } },
            // Developer scenes, each its one component; StartUpLoadDll puts the loaded script on "startUpLoader".
            { "FPS", new[] { "FPS: FPS" } },
            { "EffectABShow", new[] { "EffectABShow: EffectABShow" } },
            { "EffectABShow9", new[] { "EffectABShow9: EffectABShow9" } },
            { "AdidAndVid", new[] { "AdidAndVid: AdidAndVid" } },
            { "StartUpLoadDll", new[] { "startUpLoader: StartUpLoadDll" } },
        };

        /// <summary>
        /// Filled by Main from "--name value" pairs; a repeated name keeps the later value.
        /// </summary>
        public static Dictionary<string, string> Options = new Dictionary<string, string>();

        /// <summary>
        /// For "--scene Login test.txt", Options["scene"] is "Login" and script is "test.txt"; a
        /// "--x" with nothing after it, or any further plain argument, replaces the script path
        /// instead.
        /// </summary>
        public static int Main(string[] args)
        {
            string script = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].StartsWith("--") && i + 1 < args.Length)
                {
                    Options[args[i].Substring(2)] = args[++i];
                }
                else
                {
                    script = args[i];
                }
            }
            Setup();
            TextReader input = script != null ? new StreamReader(script) : Console.In;
            BlockingCollection<string> lines = new BlockingCollection<string>();
            // Lines are read on their own thread so the frame loop never blocks on input;
            // CompleteAdding at end of input is what lets the loop see IsCompleted.
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                lines.CompleteAdding();
            });
            // A background thread does not keep the process alive when Main returns while ReadLine
            // is still waiting on stdin.
            reader.IsBackground = true;
            reader.Start();
            // The name must be one of the keys that Setup registered.
            Host.LoadScene(Option("scene", "FirstScene"));
            // Frames still to run before the next command is taken; "wait 3" sets 3, the next
            // three frames only count down, and the next command runs after the fourth frame, so
            // "wait 0" adds no frames.
            int waitFrames = 0;
            while (!Host.QuitRequested)
            {
                DateTime start = DateTime.Now;
                Host.RunFrame();
                if (waitFrames > 0)
                {
                    waitFrames--;
                }
                else
                {
                    string line;
                    // Runs every line already queued in this frame until one sets a wait; a line
                    // the reader has not queued yet waits for a later frame.
                    while (waitFrames == 0 && lines.TryTake(out line))
                    {
                        if (!Execute(line, ref waitFrames))
                        {
                            return 0;
                        }
                    }
                    // The run ends only when input is finished and no wait is pending, so a
                    // trailing wait still plays out its frames.
                    if (waitFrames == 0 && lines.IsCompleted)
                    {
                        return 0;
                    }
                }
                // Paces frames to about 33 ms: a frame that took 10 ms sleeps 23, one that took 40
                // ms runs the next at once.
                int sleep = 33 - (int)(DateTime.Now - start).TotalMilliseconds;
                if (sleep > 0)
                {
                    Thread.Sleep(sleep);
                }
            }
            return 0;
        }

        public static string Option(string name, string fallback)
        {
            string value;
            return Options.TryGetValue(name, out value) ? value : fallback;
        }

        /// <summary>Points the stand-in at this run's folders and registers the scenes.</summary>
        public static void Setup()
        {
            // A "--resources" option overrides the search; GetFullPath resolves relative paths
            // against the current directory.
            Host.ResourcesRoot = Path.GetFullPath(Option("resources", FindResources()));
            Host.DataPath = Path.GetFullPath(Option("data", "run"));
            Directory.CreateDirectory(Host.DataPath);
            CommonUseConfig.m_apiHost = Option("api-host", "127.0.0.1:8090");
            // Enum.Parse throws when the name is not an ESdkType member.
            CommonUseConfig.m_sdkType = (ESdkType)Enum.Parse(typeof(ESdkType), Option("sdk", "enDevelopment"));
            foreach (KeyValuePair<string, string[]> scene in Scenes)
            {
                string[] roots = scene.Value;
                // The scene's objects are built by the callback when the scene is loaded, not
                // here.
                Host.RegisterScene(scene.Key, () => Build(roots));
            }
        }

        /// <summary>
        /// Walks up from the executable's folder to the nearest ancestor holding a Resources
        /// folder; if none has one, the relative "Resources" is returned.
        /// </summary>
        static string FindResources()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "Resources")))
            {
                dir = dir.Parent;
            }
            return dir == null ? "Resources" : Path.Combine(dir.FullName, "Resources");
        }

        /// <summary>
        /// Entries are built in order, so a parent such as "UIRoot" must come before
        /// "UIRoot/UICamera", which Find looks up as an active root.
        /// </summary>
        static void Build(string[] roots)
        {
            foreach (string entry in roots)
            {
                string[] parts = entry.Split(':');
                string path = parts[0].Trim();
                int slash = path.LastIndexOf('/');
                // With no slash, slash is -1 and the whole path becomes the name.
                GameObject go = new GameObject(path.Substring(slash + 1));
                if (slash >= 0)
                {
                    go.transform.SetParent(Find(path.Substring(0, slash)).transform, false);
                }
                // An entry without a colon makes an object with no components.
                foreach (string name in parts.Length > 1 ? parts[1].Split(',') : new string[0])
                {
                    Type type = FindType(name.Trim());
                    if (type == null)
                    {
                        // An unknown type is only reported; the object is still built without it.
                        Console.WriteLine("missing component " + name.Trim() + " on " + path);
                    }
                    else
                    {
                        go.AddComponent(type);
                    }
                }
            }
        }

        /// <summary>
        /// Loads Game and NGUI so their types are present, then takes the first Component type with
        /// that simple name, ignoring namespaces.
        /// </summary>
        public static Type FindType(string name)
        {
            Assembly.Load("Game");
            Assembly.Load("NGUI");
            return AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
        }

        /// <summary>Finds an active object by its path from a root, e.g. "UIRoot/login/okButton".</summary>
        public static GameObject Find(string path, bool hidden = false)
        {
            // When several active roots share the first name, the last one in Host.Roots wins.
            string[] names = path.Split('/');
            GameObject root = Host.Roots.LastOrDefault(r => r != null && r.name == names[0] && r.activeSelf);
            if (root == null || names.Length == 1)
            {
                return root;
            }
            // The rest of the path is resolved under the root; hidden skips the child's
            // activeInHierarchy check, but the root must still be activeSelf.
            Transform child = root.transform.Find(string.Join("/", names, 1, names.Length - 1));
            return child != null && (hidden || child.gameObject.activeInHierarchy) ? child.gameObject : null;
        }

        public static bool Execute(string line, ref int waitFrames)
        {
            // At most three words, so the text for "type" keeps its spaces: "type a/b John Smith"
            // gives words[2] "John Smith".
            string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with "#" are skipped.
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                return true;
            }
            // Resolved among shown objects only; "active" does its own lookup that also finds
            // hidden ones.
            GameObject target = words.Length > 1 ? Find(words[1]) : null;
            switch (words[0])
            {
                case "wait":
                    waitFrames = int.Parse(words[1]);
                    break;
                case "click":
                    if (target == null)
                    {
                        Console.WriteLine("no object " + words[1]);
                    }
                    else
                    {
                        // SendMessage calls OnClick on every component of the object that has one,
                        // and does nothing when none has.
                        target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                    }
                    break;
                case "type":
                    UIInput input = target != null ? target.GetComponent<UIInput>() : null;
                    if (input == null)
                    {
                        Console.WriteLine("no input " + words[1]);
                    }
                    else
                    {
                        // Without a third word the input is cleared.
                        input.value = words.Length > 2 ? words[2] : string.Empty;
                    }
                    break;
                case "active":
                    // As the editor's inspector does: shows an object that the code hid.
                    GameObject shown = Find(words[1], true);
                    if (shown == null)
                    {
                        Console.WriteLine("no object " + words[1]);
                    }
                    else
                    {
                        shown.SetActive(true);
                    }
                    break;
                case "cmd":
                    // As the editor's console does: a debug command for CmdUiMgr.
                    Console.WriteLine("cmd " + CmdUiMgr.ProcessSecretCmd(line.Trim().Length > 3 ? line.Trim().Substring(4) : string.Empty));
                    break;
                case "dump":
                    Dump(Console.Out);
                    break;
                case "quit":
                    // False makes Main return at once, skipping the rest of the queued lines.
                    return false;
                default:
                    Console.WriteLine("unknown command " + words[0]);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Roots are copied with ToList before walking; the OnGUI lines follow the tree.
        /// </summary>
        public static void Dump(TextWriter writer)
        {
            foreach (GameObject root in Host.Roots.ToList())
            {
                Dump(writer, root.transform, 0);
            }
            foreach (string drawn in Host.GuiDrawn)
            {
                writer.WriteLine("OnGUI " + drawn);
            }
        }

        static void Dump(TextWriter writer, Transform t, int depth)
        {
            // An object that is not activeSelf is left out together with its whole subtree.
            if (t == null || !t.gameObject.activeSelf)
            {
                return;
            }
            // Two spaces per level: a child of UIRoot prints as "  UICamera: Camera, UICamera".
            string line = new string(' ', depth * 2) + t.name;
            Component[] comps = t.GetComponents<Component>().Where(c => !(c is Transform)).ToArray();
            if (comps.Length > 0)
            {
                line += ": " + string.Join(", ", comps.Select(c => c.GetType().Name));
            }
            UILabel label = t.GetComponent<UILabel>();
            if (label != null)
            {
                // Newlines are escaped so each object stays on one output line.
                line += " \"" + (label.text ?? string.Empty).Replace("\n", "\\n") + "\"";
            }
            UISprite sprite = t.GetComponent<UISprite>();
            if (sprite != null)
            {
                line += " [" + sprite.spriteName + "]";
            }
            writer.WriteLine(line);
            for (int i = 0; i < t.childCount; i++)
            {
                Dump(writer, t.GetChild(i), depth + 1);
            }
        }
    }
}
