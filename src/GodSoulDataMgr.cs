using System.Collections.Generic;

/// <summary>
/// The player's god souls (SoulCalibur), matched by Id.
/// </summary>
public partial class GodSoulDataMgr
{
    public List<Msg.SoulCalibur> m_SoulCaliburInfos = new List<Msg.SoulCalibur>();

    /// <summary>
    /// Null when the player has no soul with that Id.
    /// </summary>
    public Msg.SoulCalibur GetGodSoul(int id)
    {
        for (int i = 0; i < m_SoulCaliburInfos.Count; i++)
        {
            if (m_SoulCaliburInfos[i].Id == id)
            {
                return m_SoulCaliburInfos[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Replaces the soul with the same Id; a soul the player does not have is ignored.
    /// </summary>
    public void SetGodSoul(Msg.SoulCalibur soul)
    {
        for (int i = 0; i < m_SoulCaliburInfos.Count; i++)
        {
            if (m_SoulCaliburInfos[i].Id == soul.Id)
            {
                m_SoulCaliburInfos[i] = soul;
                return;
            }
        }
    }

    public void UpdateOrAddGodSoul(Msg.SoulCalibur soul)
    {
        if (GetGodSoul(soul.Id) != null)
        {
            SetGodSoul(soul);
        }
        else
        {
            m_SoulCaliburInfos.Add(soul);
        }
    }

    public void RemoveGodSoul(int id)
    {
        m_SoulCaliburInfos.RemoveAll(s => s.Id == id);
    }
}
