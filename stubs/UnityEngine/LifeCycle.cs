// Stand-in for Unity's player loop: calls the scripts' messages by reflection, runs frames, coroutines, invokes and deferred destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class LifeCycle
    {
        private sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due;
            public float Repeat;
            public bool Cancelled;
        }

        private sealed class DestroyEntry
        {
            public Object Target;
            public float Due;
        }

        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly List<DestroyEntry> s_Destroys = new List<DestroyEntry>();
        private static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();

        internal static void AddRoot(GameObject go)
        {
            if (!go.m_IsAsset && IndexOf(s_Roots, go) < 0)
            {
                s_Roots.Add(go);
            }
        }

        internal static void RemoveRoot(GameObject go)
        {
            Remove(s_Roots, go);
        }

        /// <summary>Index by reference: Object's == treats every destroyed object as equal to null.</summary>
        internal static int IndexOf<T>(List<T> list, T item) where T : class
        {
            return list.FindIndex(x => ReferenceEquals(x, item));
        }

        internal static void Remove<T>(List<T> list, T item) where T : class
        {
            int i = IndexOf(list, item);
            if (i >= 0)
            {
                list.RemoveAt(i);
            }
        }

        internal static void Collect(GameObject go, Type type, List<Object> found)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            if (type.IsInstanceOfType(go))
            {
                found.Add(go);
            }
            foreach (Component c in go.m_Components)
            {
                if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                {
                    found.Add(c);
                }
            }
            foreach (Transform child in go.transform.m_Children)
            {
                Collect(child.gameObject, type, found);
            }
        }

        // ---- reflection ----

        private static MethodInfo FindMethod(Type type, string name, int maxArgs)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + maxArgs;
            MethodInfo found;
            if (s_Methods.TryGetValue(key, out found))
            {
                return found;
            }
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(flags))
                {
                    if (m.Name == name && m.GetParameters().Length <= maxArgs && !m.IsGenericMethodDefinition)
                    {
                        if (found == null || m.GetParameters().Length < found.GetParameters().Length)
                        {
                            found = m;
                        }
                    }
                }
            }
            s_Methods[key] = found;
            return found;
        }

        /// <summary>Calls a method of the script by name with no or one argument; false when it has none such.</summary>
        internal static bool Call(MonoBehaviour b, string name, object arg, bool allowArg, out object result)
        {
            result = null;
            MethodInfo m = FindMethod(b.GetType(), name, allowArg ? 1 : 0);
            if (m == null)
            {
                return false;
            }
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                object value = arg;
                Type pt = ps[0].ParameterType;
                if (value == null && pt.IsValueType)
                {
                    value = Activator.CreateInstance(pt);
                }
                args = new object[] { value };
            }
            try
            {
                result = m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
            }
            return true;
        }

        internal static void Message(MonoBehaviour b, string name)
        {
            object result;
            Call(b, name, null, false, out result);
        }

        internal static bool Send(GameObject go, string name, object arg)
        {
            if (go == null || !go.activeInHierarchy)
            {
                return false;
            }
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                object result;
                if (b != null && !b.m_Destroyed && Call(b, name, arg, true, out result))
                {
                    any = true;
                }
            }
            return any;
        }

        // ---- life cycle ----

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || c.transform.root.gameObject.m_IsAsset)
            {
                return;
            }
            s_Behaviours.Add(b);
            if (c.gameObject.activeInHierarchy)
            {
                Wake(b);
            }
        }

        private static void Wake(MonoBehaviour b)
        {
            if (!b.m_Awoken)
            {
                b.m_Awoken = true;
                Message(b, "Awake");
            }
            if (b.enabled && !b.m_OnEnableCalled && !b.m_Destroyed && b.gameObject.activeInHierarchy)
            {
                b.m_OnEnableCalled = true;
                Message(b, "OnEnable");
            }
        }

        private static void Sleep(MonoBehaviour b)
        {
            if (b.m_OnEnableCalled)
            {
                b.m_OnEnableCalled = false;
                Message(b, "OnDisable");
            }
        }

        /// <summary>Registers a component built by Instantiate or a view without waking it.</summary>
        internal static void Register(Component c)
        {
            if (c is MonoBehaviour)
            {
                s_Behaviours.Add((MonoBehaviour)c);
            }
        }

        internal static void ActiveChanged(GameObject go, bool active)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null || b.m_Destroyed)
                {
                    continue;
                }
                if (active)
                {
                    if (go.activeInHierarchy)
                    {
                        Wake(b);
                    }
                }
                else
                {
                    Sleep(b);
                    StopCoroutines(b, x => true);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                if (child.gameObject.m_ActiveSelf && !child.gameObject.m_Destroyed)
                {
                    ActiveChanged(child.gameObject, active);
                }
            }
        }

        internal static void EnabledChanged(Behaviour c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || b.m_Destroyed || !b.m_Awoken || !b.gameObject.activeInHierarchy)
            {
                return;
            }
            if (b.enabled)
            {
                Wake(b);
            }
            else
            {
                Sleep(b);
            }
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj, float t)
        {
            if (Object.IsNull(obj))
            {
                return;
            }
            s_Destroys.Add(new DestroyEntry { Target = obj, Due = Time.time + t });
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj))
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    ActiveChanged(go, false);
                }
                Transform parent = go.transform.m_Parent;
                DestroyTree(go);
                if (parent != null)
                {
                    Remove(parent.m_Children, go.transform);
                }
                go.transform.m_Parent = null;
                Remove(s_Roots, go);
                return;
            }
            Component c = obj as Component;
            if (c is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
                return;
            }
            if (c != null)
            {
                DestroyComponent(c);
                if (c.gameObject != null)
                {
                    Remove(c.gameObject.m_Components, c);
                }
                return;
            }
            obj.m_Destroyed = true;
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                DestroyComponent(c);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                DestroyTree(child.gameObject);
            }
            go.m_Destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed)
            {
                return;
            }
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                Sleep(b);
                if (b.m_Awoken)
                {
                    Message(b, "OnDestroy");
                }
                StopCoroutines(b, x => true);
                CancelInvoke(b, null);
                Remove(s_Behaviours, b);
            }
            c.m_Destroyed = true;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                return null;
            }
            if (owner.m_Destroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { m_Owner = owner, m_Root = routine, m_MethodName = methodName };
            c.m_Stack.Push(routine);
            s_Coroutines.Add(c);
            c.Step();
            if (c.m_Done)
            {
                s_Coroutines.Remove(c);
            }
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Owner == (object)owner && match(c))
                {
                    c.m_Done = true;
                    s_Coroutines.Remove(c);
                }
            }
        }

        private static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done || !c.Ready(endOfFrame))
                {
                    continue;
                }
                c.Step();
                if (c.m_Done)
                {
                    s_Coroutines.Remove(c);
                }
            }
        }

        // ---- invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { Owner = owner, Method = method, Due = Time.time + time, Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.Owner == (object)owner && (method == null || e.Method == method))
                {
                    e.Cancelled = true;
                    s_Invokes.Remove(e);
                }
            }
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            foreach (InvokeEntry e in s_Invokes)
            {
                if (e.Owner == (object)owner && (method == null || e.Method == method))
                {
                    return true;
                }
            }
            return false;
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.Cancelled || Time.time < e.Due)
                {
                    continue;
                }
                if (e.Owner.m_Destroyed)
                {
                    s_Invokes.Remove(e);
                    continue;
                }
                if (e.Repeat > 0f)
                {
                    e.Due += e.Repeat;
                }
                else
                {
                    s_Invokes.Remove(e);
                }
                if (!e.Owner.gameObject.activeInHierarchy && e.Repeat > 0f)
                {
                    continue;
                }
                object result;
                if (!Call(e.Owner, e.Method, null, false, out result))
                {
                    Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
                }
            }
        }

        // ---- frame ----

        internal static void RunFrame()
        {
            // One pass runs Start, Update, yield-null coroutines, invokes, LateUpdate, OnGUI and
            // end-of-frame coroutines, then the due destroys. Unlike Unity, this loop never calls
            // FixedUpdate. It also calls OnGUI only once per frame, where Unity calls it at least
            // for the layout and repaint events.
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                if (!b.m_Started && b.m_Awoken && b.isActiveAndEnabled)
                {
                    b.m_Started = true;
                    object result;
                    Call(b, "Start", null, false, out result);
                    if (result is IEnumerator && b.isActiveAndEnabled)
                    {
                        StartCoroutine(b, (IEnumerator)result, "Start");
                    }
                }
            }
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                if (b.m_Started && b.isActiveAndEnabled)
                {
                    Message(b, "Update");
                }
            }
            StepCoroutines(false);
            RunInvokes();
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                if (b.m_Started && b.isActiveAndEnabled)
                {
                    Message(b, "LateUpdate");
                }
            }
            GUI.s_Drawn.Clear();
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                if (b.m_Started && b.isActiveAndEnabled)
                {
                    Message(b, "OnGUI");
                }
            }
            StepCoroutines(true);
            foreach (DestroyEntry e in s_Destroys.ToArray())
            {
                if (e.Due <= Time.time)
                {
                    s_Destroys.Remove(e);
                    DestroyNow(e.Target);
                }
            }
        }

        internal static void SendToAll(string name, object arg)
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                object result;
                if (!b.m_Destroyed && b.m_Awoken)
                {
                    Call(b, name, arg, true, out result);
                }
            }
        }

        internal static void Clear()
        {
            foreach (GameObject root in s_Roots.ToArray())
            {
                DestroyNow(root);
            }
            s_Roots.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_Destroys.Clear();
        }
    }
}
