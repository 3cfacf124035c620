// Stand-in for Unity's script-type lookup: resolves a component type by its name across the loaded assemblies.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class TypeFinder
    {
        private static readonly Dictionary<string, Type> s_Cache = new Dictionary<string, Type>();
        private static bool s_LoadedReferences;

        /// <summary>Loads every assembly that a loaded one references, so types not touched yet can be found.</summary>
        private static void LoadReferences()
        {
            HashSet<string> seen = new HashSet<string>();
            Queue<Assembly> queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            while (queue.Count > 0)
            {
                foreach (AssemblyName an in queue.Dequeue().GetReferencedAssemblies())
                {
                    if (!seen.Add(an.FullName))
                    {
                        continue;
                    }
                    try
                    {
                        queue.Enqueue(Assembly.Load(an));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>Finds a type by full or plain name, preferring types that derive from Component.</summary>
        internal static Type Find(string name)
        {
            Type found;
            if (s_Cache.TryGetValue(name, out found))
            {
                return found;
            }
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t == null || (t.Name != name && t.FullName != name))
                    {
                        continue;
                    }
                    bool isComponent = typeof(Component).IsAssignableFrom(t);
                    if (found == null || (isComponent && !typeof(Component).IsAssignableFrom(found)))
                    {
                        found = t;
                    }
                }
            }
            if (found == null && !s_LoadedReferences)
            {
                s_LoadedReferences = true;
                LoadReferences();
                return Find(name);
            }
            if (found != null)
            {
                s_Cache[name] = found;
            }
            return found;
        }
    }
}
