// Stand-in for Unity's Resources: views (.txt under Host.ResourcesRoot) become prefab GameObject trees, text files become TextAssets, art is a blank placeholder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        /// <summary>A view when the text file exists, else an art placeholder guessed from the folder name, else null.</summary>
        public static Object Load(string path)
        {
            // An untyped load of a .txt file gives a GameObject built from the view here, whereas
            // Unity gives a TextAsset for a .txt file.
            if (FindFile(path, ".txt") != null)
            {
                return Load(path, typeof(GameObject));
            }
            if (FindFile(path, ".bytes") != null)
            {
                return Load(path, typeof(TextAsset));
            }
            // The art type comes from words in the path here, unlike Unity, which takes the type
            // from the asset it finds; a path with none of these words gives null.
            Type art = GuessArtType(path);
            return art == null ? null : Load(path, art);
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + "|" + path;
            Object cached;
            if (s_Cache.TryGetValue(key, out cached) && cached != null)
            {
                return cached;
            }
            Object result;
            if (systemTypeInstance == typeof(GameObject) || typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                string file = FindFile(path, ".txt");
                GameObject view = file == null ? null : BuildView(file, path);
                result = view == null || systemTypeInstance == typeof(GameObject) ? view : view.GetComponent(systemTypeInstance);
            }
            else if (systemTypeInstance == typeof(TextAsset))
            {
                string file = FindFile(path, ".txt") ?? FindFile(path, ".bytes");
                result = file == null ? null : new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(path) };
            }
            else if (typeof(Object).IsAssignableFrom(systemTypeInstance) && !systemTypeInstance.IsAbstract)
            {
                // Art is made as an empty instance that has only a name, unlike Unity, which fills
                // the texture, clip or material with the asset's data.
                result = (Object)Activator.CreateInstance(systemTypeInstance, true);
                result.name = Path.GetFileName(path);
            }
            else
            {
                result = null;
            }
            if (result != null)
            {
                s_Cache[key] = result;
            }
            return result;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Nothing is unloaded here and the cache keeps every object it holds, unlike Unity,
            // which frees assets that are no longer referenced.
            return new AsyncOperation();
        }

        internal static void ClearCache()
        {
            s_Cache.Clear();
        }

        private static string FindFile(string path, string extension)
        {
            string file = Path.Combine(Host.ResourcesRoot, path + extension);
            return File.Exists(file) ? file : null;
        }

        private static Type GuessArtType(string path)
        {
            string p = path.ToLowerInvariant();
            if (p.StartsWith("texture") || p.Contains("/texture"))
            {
                return typeof(Texture2D);
            }
            if (p.StartsWith("anim") || p.Contains("/anim"))
            {
                return typeof(AnimationClip);
            }
            if (p.StartsWith("material") || p.Contains("/material"))
            {
                return typeof(Material);
            }
            if (p.StartsWith("audio") || p.StartsWith("sound") || p.StartsWith("music") || p.Contains("/sound") || p.Contains("/audio"))
            {
                return typeof(AudioClip);
            }
            return null;
        }

        /// <summary>
        /// Builds an inactive template tree from a view: one object per line, two spaces of indent per
        /// level, "name" or "name: Comp1, Comp2(field=value, ...)"; a name in quotes keeps its spaces; '#' starts a comment line.
        /// </summary>
        private static GameObject BuildView(string file, string path)
        {
            GameObject root = null;
            List<GameObject> stack = new List<GameObject>();
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                lineNo++;
                string line = raw.TrimEnd();
                string trimmed = line.TrimStart(' ');
                if (trimmed.Length == 0 || trimmed[0] == '#')
                {
                    continue;
                }
                int depth = (line.Length - trimmed.Length) / 2;
                int colon = trimmed.IndexOf(':');
                string name = (colon < 0 ? trimmed : trimmed.Substring(0, colon)).Trim();
                if (name.Length > 1 && name[0] == '"' && name[name.Length - 1] == '"')
                {
                    name = name.Substring(1, name.Length - 2);
                }
                GameObject go = new GameObject(name, true);
                if (root == null)
                {
                    if (depth != 0)
                    {
                        Debug.LogError(path + ":" + lineNo + ": the first object must not be indented");
                    }
                    root = go;
                    depth = 0;
                }
                else
                {
                    if (depth == 0 || depth > stack.Count)
                    {
                        Debug.LogError(path + ":" + lineNo + ": bad indent, placed under the nearest parent");
                        depth = Mathf.Clamp(depth, 1, stack.Count);
                    }
                    Transform parent = stack[depth - 1].transform;
                    go.transform.m_Parent = parent;
                    parent.m_Children.Add(go.transform);
                }
                stack.RemoveRange(depth, stack.Count - depth);
                stack.Add(go);
                if (colon >= 0)
                {
                    foreach (string spec in SplitTop(trimmed.Substring(colon + 1)))
                    {
                        AddViewComponent(go, spec, path, lineNo);
                    }
                }
            }
            return root;
        }

        private static void AddViewComponent(GameObject go, string spec, string path, int lineNo)
        {
            int open = spec.IndexOf('(');
            string typeName = (open < 0 ? spec : spec.Substring(0, open)).Trim();
            if (typeName.Length == 0)
            {
                return;
            }
            Type type = TypeFinder.Find(typeName);
            if (type == null || !typeof(Component).IsAssignableFrom(type))
            {
                Debug.LogError(path + ":" + lineNo + ": unknown component type " + typeName);
                return;
            }
            Component c = go.GetComponent(type);
            if (c == null || type == typeof(Transform))
            {
                c = go.AddComponent(type);
            }
            if (open < 0)
            {
                return;
            }
            int close = spec.LastIndexOf(')');
            string args = spec.Substring(open + 1, (close > open ? close : spec.Length) - open - 1);
            foreach (string pair in SplitTop(args))
            {
                int eq = pair.IndexOf('=');
                if (eq <= 0)
                {
                    Debug.LogError(path + ":" + lineNo + ": expected field=value, got " + pair);
                    continue;
                }
                string value = pair.Substring(eq + 1).Trim();
                if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                {
                    value = value.Substring(1, value.Length - 2).Replace("\\n", "\n");
                }
                if (!SetMember(c, pair.Substring(0, eq).Trim(), value))
                {
                    Debug.LogError(path + ":" + lineNo + ": " + typeName + " has no settable " + pair.Substring(0, eq).Trim());
                }
            }
        }

        /// <summary>Splits on commas that are outside parentheses and double quotes.</summary>
        private static List<string> SplitTop(string s)
        {
            List<string> parts = new List<string>();
            int level = 0;
            bool quoted = false;
            int start = 0;
            for (int i = 0; i <= s.Length; ++i)
            {
                char c = i < s.Length ? s[i] : ',';
                if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (!quoted && c == '(')
                {
                    level++;
                }
                else if (!quoted && c == ')')
                {
                    level--;
                }
                else if (!quoted && level == 0 && c == ',')
                {
                    string part = s.Substring(start, i - start).Trim();
                    if (part.Length > 0)
                    {
                        parts.Add(part);
                    }
                    start = i + 1;
                }
            }
            return parts;
        }

        private static bool SetMember(object target, string member, string text)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy;
            Type type = target.GetType();
            PropertyInfo p = type.GetProperty(member, flags);
            if (p != null && p.CanWrite)
            {
                p.SetValue(target, ConvertText(text, p.PropertyType));
                return true;
            }
            FieldInfo f = type.GetField(member, flags);
            if (f != null && !f.IsInitOnly)
            {
                f.SetValue(target, ConvertText(text, f.FieldType));
                return true;
            }
            return false;
        }

        private static object ConvertText(string text, Type type)
        {
            if (type == typeof(string))
            {
                return text;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text, true);
            }
            if (type == typeof(bool))
            {
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
