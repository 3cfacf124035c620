using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A leader's icon on the battle screen, with the screen effects played under it, known by id.
/// </summary>
public class BattleLeaderIcon : MonoBehaviour
{
    private int m_effectIdIndex;
    private Dictionary<int, string> m_uiEffects = new Dictionary<int, string>();

    public int PlayLowestUIEffect(string prefab)
    {
        m_uiEffects[++m_effectIdIndex] = prefab;
        return m_effectIdIndex;
    }

    public void RemoveUIEffect(int effectId)
    {
        m_uiEffects.Remove(effectId);
    }
}
