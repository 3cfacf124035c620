using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle's units, living and dead, known by their unit ids: the armies (teams), the buildings
/// and the spirit beasts.
/// </summary>
public class UnitMgr
{
    private ModuleAstarBattle m_battleModule;
    private Transform m_sceneRoot;
    private int m_unitIdIndex;
    private List<UnitBase> m_unitList = new List<UnitBase>();
    private List<AstarTeam> m_teamList = new List<AstarTeam>();

    public void Init(ModuleAstarBattle battleModule, Transform sceneRoot)
    {
        m_battleModule = battleModule;
        m_sceneRoot = sceneRoot;
    }

    public AstarTeam AddTeam(BattleUnitInfo unitInfo, TDStruct.leader leaderData, int level, int star, SideIdType sideId, Vector3 pos, bool isBigHome, bool isSummoned)
    {
        int unitId = ++m_unitIdIndex;
        GameObject go = new GameObject("Unit" + unitId + "_" + leaderData.LeaderName);
        go.transform.parent = m_sceneRoot;
        AstarTeam team = go.AddComponent<AstarTeam>();
        team.Init(unitInfo, leaderData, level, star, sideId, unitId, pos, m_battleModule, isBigHome, isSummoned);
        m_unitList.Add(team);
        m_teamList.Add(team);
        m_battleModule.GetPassiveSkillMgr().AddUnitPassiveSkill(team);
        SingletonMgr.GetEventMgr().DispatchEvent((int)GameEvent.UnitAddTeam, team.UnitId);
        return team;
    }

    /// <summary>
    /// A summoned team has no leader row of its own; it fights with the unit info it is given.
    /// </summary>
    public AstarTeam AddSummonTeam(Vector3 pos, BattleUnitInfo unitInfo, SideIdType sideId, bool isGhostMonsterCall)
    {
        AstarTeam team = AddTeam(unitInfo, new TDStruct.leader(), 1, 0, sideId, pos, false, true);
        team.m_isGhostMonsterCall = isGhostMonsterCall;
        return team;
    }

    public BattleGhostMonsterBase AddGhostMonster(BattleUnitInfo unitInfo, SideIdType sideId, Vector3 pos, GhostMonsterType type)
    {
        int unitId = ++m_unitIdIndex;
        GameObject go = new GameObject("GhostMonster" + unitId);
        go.transform.parent = m_sceneRoot;
        go.transform.position = pos;
        BattleGhostMonsterBase ghostMonster = go.AddComponent<BattleGhostMonsterBase>();
        ghostMonster.Init(unitInfo, sideId, unitId, pos, Vector3.forward, m_battleModule, type, true);
        ghostMonster.LogicPos = pos;
        m_unitList.Add(ghostMonster);
        return ghostMonster;
    }

    public UnitBase GetUnitInAndOutBattle(int unitId)
    {
        for (int i = 0; i < m_unitList.Count; i++)
        {
            if (m_unitList[i].UnitId == unitId)
            {
                return m_unitList[i];
            }
        }
        return null;
    }

    public List<UnitBase> GetUnitList()
    {
        return m_unitList;
    }

    public List<AstarTeam> GetTeamList()
    {
        return m_teamList;
    }

    public BattleGhostMonsterBase GetMainGhostMonster(SideIdType sideId)
    {
        for (int i = 0; i < m_unitList.Count; i++)
        {
            BattleGhostMonsterBase ghostMonster = m_unitList[i] as BattleGhostMonsterBase;
            if (ghostMonster != null && ghostMonster.m_isMainGhostMonster && ghostMonster.SideId == sideId)
            {
                return ghostMonster;
            }
        }
        return null;
    }

    /// <summary>
    /// The living team of another side closest to the unit, or null; spirit beasts stand apart and
    /// are no one's target.
    /// </summary>
    public UnitBase GetNearestEnemy(UnitBase unit)
    {
        UnitBase nearest = null;
        float nearestDistance = float.MaxValue;
        foreach (AstarTeam team in m_teamList)
        {
            float distance = (team.LogicPos - unit.LogicPos).magnitude;
            if (!team.IsDeath() && m_battleModule.GetLogic().IsEnemy(unit.SideId, team.SideId) && distance < nearestDistance)
            {
                nearest = team;
                nearestDistance = distance;
            }
        }
        return nearest;
    }

    /// <summary>
    /// Whether the side still has a living team; its spirit beast alone does not keep it in the
    /// battle.
    /// </summary>
    public bool HasLivingUnit(SideIdType sideId)
    {
        foreach (AstarTeam team in m_teamList)
        {
            if (!team.IsDeath() && team.SideId == sideId)
            {
                return true;
            }
        }
        return false;
    }

    public static List<int> ConvertUnitListToIntList(List<UnitBase> unitList)
    {
        List<int> unitIdList = new List<int>();
        foreach (UnitBase unit in unitList)
        {
            unitIdList.Add(unit.UnitId);
        }
        return unitIdList;
    }
}
