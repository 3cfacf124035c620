using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The things thrown onto the map in the battle modes where the player throws them. The battle
/// here has none, so ModuleAstarBattle.GetOutThrowMgr() gives null and the effects that throw wait.
/// </summary>
public class OutthrowMgr
{
    private List<OutThrowParam> m_outThrowList = new List<OutThrowParam>();

    public void AddOutThrow(UnitBase srcUnit, Vector3 pos, float delay, SideIdType sideId, float value, OutThrowEnum outType, OutThrowParam param)
    {
        param.m_srcUnitId = srcUnit.UnitId;
        param.m_pos = pos;
        param.m_delay = delay;
        param.m_sideId = sideId;
        param.m_value = value;
        param.m_outType = outType;
        m_outThrowList.Add(param);
    }
}
