// Stand-in for NGUI's EventDelegate: a callback, or a method named on a MonoBehaviour, run by Execute.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Execute on a list runs the entries in order and drops one-shot ones after they run. Unlike NGUI,
/// Add never reuses an entry that holds the same callback, so adding a callback twice runs it
/// twice.
/// </summary>
public class EventDelegate
{
    public delegate void Callback();

    public bool oneShot;

    private Callback m_callback;
    private MonoBehaviour m_target;
    private string m_methodName;

    public EventDelegate(Callback call)
    {
        m_callback = call;
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        m_target = target;
        m_methodName = methodName;
    }

    public bool Execute()
    {
        if (m_callback != null)
        {
            m_callback();
            return true;
        }
        if (m_target == null || string.IsNullOrEmpty(m_methodName))
        {
            return false;
        }
        // Only a parameterless method is found here, unlike NGUI, which can pass parameters to the
        // named method.
        MethodInfo method = m_target.GetType().GetMethod(m_methodName,
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
        if (method == null)
        {
            Debug.LogError("EventDelegate: " + m_target.GetType().Name + " has no method " + m_methodName);
            return false;
        }
        method.Invoke(m_target, null);
        return true;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        // A handler may change the list, so index checks are made on every step.
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del == null)
            {
                list.RemoveAt(i);
                continue;
            }
            del.Execute();
            if (i >= list.Count || list[i] != del)
            {
                continue;
            }
            if (del.oneShot)
            {
                list.RemoveAt(i);
                continue;
            }
            i++;
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot = false)
    {
        EventDelegate del = new EventDelegate(callback);
        del.oneShot = oneShot;
        list.Add(del);
        return del;
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        return Add(list, callback);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null && list[i].m_callback == callback)
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
}
