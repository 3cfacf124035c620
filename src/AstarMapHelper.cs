using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Map questions the battle rules ask: where a unit can be put.
/// </summary>
public class AstarMapHelper
{
    private ModuleAstarBattle m_battleModule;

    public void Init(ModuleAstarBattle battleModule)
    {
        m_battleModule = battleModule;
    }

    /// <summary>
    /// The places a unit of the side can be born at, nearest to pos first: pos itself brought
    /// inside the map.
    /// </summary>
    public List<Vector3> GetTestCanBirthPos(Vector3 pos, SideIdType sideId)
    {
        AstarMapMgr map = m_battleModule.GetAstarMapMgr();
        List<Vector3> list = new List<Vector3>();
        list.Add(new Vector3(Mathf.Clamp(pos.x, 0, map.MAP_LENGTH_X), pos.y, Mathf.Clamp(pos.z, 0, map.MAP_WIDTH_Z)));
        return list;
    }
}
