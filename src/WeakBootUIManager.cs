using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The weak (not forced) guide: a screen registers the button of each step (EWeakBootStep numbers),
/// and the step is triggered once the player has used that button. Steps that GameConfig shields
/// are never offered.
/// </summary>
public class WeakBootUIManager
{
    private Dictionary<int, GameObject> m_eventObjs = new Dictionary<int, GameObject>();
    private List<int> m_triggered = new List<int>();

    public void RegisterEvent(int eventId, GameObject go = null)
    {
        m_eventObjs[eventId] = go;
    }

    public void TriggerEvent(int eventId)
    {
        if (!m_triggered.Contains(eventId))
        {
            m_triggered.Add(eventId);
        }
    }

    /// <summary>
    /// Forgets the buttons of screens that are gone; with forceRefresh also those of steps that are
    /// triggered or shielded, so only the steps still offered keep their button.
    /// </summary>
    public void RefreshUI(bool forceRefresh)
    {
        List<int> drop = new List<int>();
        foreach (KeyValuePair<int, GameObject> pair in m_eventObjs)
        {
            bool done = m_triggered.Contains(pair.Key) || GameConfig.ShieldWeekBootList.Contains((EWeakBootStep)pair.Key);
            if (pair.Value == null || (forceRefresh && done))
            {
                drop.Add(pair.Key);
            }
        }
        foreach (int eventId in drop)
        {
            m_eventObjs.Remove(eventId);
        }
    }
}
