using System.Collections.Generic;

/// <summary>
/// The player's equipment, as the login message and rewards send it.
/// </summary>
public class EquipDataMgrDynamic
{
    public List<Msg.Equip> EquipInfos = new List<Msg.Equip>();

    /// <summary>
    /// Replaces the equipment with the same Id, or appends it.
    /// </summary>
    public void SetMsgEquipInfo(Msg.Equip equip)
    {
        if (equip == null)
        {
            return;
        }
        for (int i = 0; i < EquipInfos.Count; i++)
        {
            if (EquipInfos[i].Id == equip.Id)
            {
                EquipInfos[i] = equip;
                return;
            }
        }
        EquipInfos.Add(equip);
    }

    public void RemoveMsgEquipInfo(int equipId)
    {
        EquipInfos.RemoveAll(e => e.Id == equipId);
    }

    /// <summary>
    /// EquipInfos is the only store so far, so this is the same removal as RemoveMsgEquipInfo and
    /// a second call finds nothing.
    /// </summary>
    public void RemoveEquipInfo(int equipId)
    {
        RemoveMsgEquipInfo(equipId);
    }
}
