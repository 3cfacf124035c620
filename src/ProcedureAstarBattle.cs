using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A battle of the player's attack formation, given as the LeaderMatchInfo list of a net PvP match.
/// No server names an opponent for it, so the player fights the same formation mirrored across the
/// map. Each leader fights with its ai_leader row's stats at its level; each side's spirit beast is
/// the player's attack-formation beast. The intro camera's animation is art, so it ends at once.
/// The battle runs in its module; once it has a winner, the city comes back after a short pause.
/// The login screen's test entries hand in the ai_leader leaders instead (TestBattleHelper).
/// </summary>
public class ProcedureAstarBattle : ProcedureBase
{
    /// <summary>
    /// Real seconds between the end of the battle and the return to the city.
    /// </summary>
    private const float m_backToCityDelay = 2f;
    /// <summary>
    /// The share of the map's length each side's formation stands in.
    /// </summary>
    private const float m_formationDepth = 0.3f;
    /// <summary>
    /// Where the intro camera ends, looking down on the map from the attacker's side.
    /// </summary>
    private const float m_introCameraHeight = 30f;

    private GameObject m_sceneRoot;
    private ModuleAstarBattle m_battleModule;

    public override ProcedureType GetProcedureType()
    {
        return ProcedureType.Battle;
    }

    public override void Enter(object param)
    {
        m_sceneRoot = new GameObject("BattleScene");
        BattleIntoParam intoParam = new BattleIntoParam();
        intoParam.m_leaderMatchList = param as List<LeaderMatchInfo>;
        m_battleModule = new ModuleAstarBattle();
        SingletonMgr.GetModuleMgr().SetModuleBattle(m_battleModule);
        m_battleModule.Init(m_sceneRoot.transform, intoParam);

        AddSide(SideIdType.Side1, intoParam.m_leaderMatchList);
        AddSide(SideIdType.Side2, intoParam.m_leaderMatchList);
        BattleLogMgr.Log("battle of " + intoParam.m_leaderMatchList.Count + " leaders a side against the mirrored formation");

        AstarMapMgr map = m_battleModule.GetAstarMapMgr();
        GameObject introGo = new GameObject("BattleIntroCamera");
        introGo.transform.parent = m_sceneRoot.transform;
        introGo.transform.position = new Vector3(map.MAP_LENGTH_X / 2, m_introCameraHeight, -map.MAP_WIDTH_Z / 2);
        introGo.transform.eulerAngles = new Vector3(45, 0, 0);
        introGo.AddComponent<Camera>();
        BattleIntroCamera introCamera = introGo.AddComponent<BattleIntroCamera>();
        introCamera.Init();
        introCamera.InitEndAndBeginPlay();
        introCamera.PlayEnd();

        m_battleModule.GetCameraMgr().GetEnemyAppearCameraMgr().MoveCameraToLookAtTeamPos(new Vector3(map.MAP_LENGTH_X * (1 - m_formationDepth / 2), 0, map.MAP_WIDTH_Z / 2), 1f, 2f, 1f);
        SingletonMgr.GetTimerHelper().AddBattleRealTimeTimer(0, null, m_sceneRoot, CheckEnd);
    }

    /// <summary>
    /// Side1 stands at the left of the map and Side2 at the right, mirrored.
    /// </summary>
    private void AddSide(SideIdType sideId, List<LeaderMatchInfo> leaderMatchList)
    {
        AstarMapMgr map = m_battleModule.GetAstarMapMgr();
        foreach (LeaderMatchInfo matchInfo in leaderMatchList)
        {
            Msg.LeaderInfo leaderInfo = matchInfo.leaderInfo;
            float x = matchInfo.ratioX * m_formationDepth * map.MAP_LENGTH_X;
            Vector3 pos = new Vector3(sideId == SideIdType.Side1 ? x : map.MAP_LENGTH_X - x, 0, matchInfo.ratioY * map.MAP_WIDTH_Z);
            TDStruct.leader leaderData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo.Id);
            m_battleModule.GetUnitMgr().AddTeam(ConvertLeader(leaderInfo, leaderData), leaderData, leaderInfo.LeaderLevel, leaderInfo.Star, sideId, pos, matchInfo.isBigHome, false);
        }

        Msg.GhostMonster monster = SingletonMgr.GetDataPool().GetFormationMonsterInfo();
        if (monster != null)
        {
            TDStruct.GhostMonster monsterData = Tuner.Data.TDRoot.getTable("GhostMonster").GetStruct<TDStruct.GhostMonster>(monster.Id);
            TDStruct.GhostMonsterProp prop = Tuner.Data.TDRoot.getTable("GhostMonsterProp").GetStruct<TDStruct.GhostMonsterProp>(monsterData.PropExchangeID);
            BattleUnitInfo unitInfo = BattleInfoConvertor.ConvertGhostPropToInBattleUnitInfo(monsterData.Tenacity, (int)prop.SpellATK, monsterData.Mana, prop.ID, monster.Level, 0, prop.ID);
            Vector3 pos = new Vector3(sideId == SideIdType.Side1 ? 0 : map.MAP_LENGTH_X, 0, map.MAP_WIDTH_Z / 2);
            m_battleModule.GetUnitMgr().AddGhostMonster(unitInfo, sideId, pos, (GhostMonsterType)monsterData.GhostMonstertype);
        }
    }

    /// <summary>
    /// The leader's ai_leader row at its level (or its first row) gives its battle stats.
    /// </summary>
    private static BattleUnitInfo ConvertLeader(Msg.LeaderInfo leaderInfo, TDStruct.leader leaderData)
    {
        TDStruct.ai_leader stats = null;
        foreach (TDStruct.ai_leader row in Tuner.Data.TDRoot.getTable("ai_leader").GetAllStruct<TDStruct.ai_leader>())
        {
            if (row.LeaderId == leaderInfo.Id && (stats == null || row.LeaderLevel == leaderInfo.LeaderLevel))
            {
                stats = row;
            }
        }
        BattleUnitInfo unitInfo = new BattleUnitInfo();
        unitInfo.TotalHp = stats.HP;
        unitInfo.ATK = stats.ATK;
        unitInfo.Defense = stats.Defense;
        unitInfo.Spell = stats.SpellATK;
        unitInfo.SpellDefense = stats.SpellDefense;
        unitInfo.ATKSpeed = stats.ATKSpeed;
        unitInfo.Crit = stats.Crit;
        unitInfo.Miss = stats.Miss;
        unitInfo.Hit = stats.Hit;
        unitInfo.AI = stats.AI;
        unitInfo.leaderFType = (LeaderFamily)leaderData.Family;
        if (leaderInfo.TalentSkills != null)
        {
            foreach (Msg.TalentSkill talentSkill in leaderInfo.TalentSkills)
            {
                unitInfo.m_talentSkill.Add(AstarBattleHelper.ConvertMsgTalentSkillToTalentSkillClient(talentSkill));
            }
        }
        return unitInfo;
    }

    private void CheckEnd(object param)
    {
        if (m_battleModule.IsEnd())
        {
            SingletonMgr.GetTimerHelper().AddBattleRealTimeTimer(m_backToCityDelay, null, m_sceneRoot, BackToCity);
        }
        else
        {
            SingletonMgr.GetTimerHelper().AddBattleRealTimeTimer(0, null, m_sceneRoot, CheckEnd);
        }
    }

    private void BackToCity(object param)
    {
        if (!GameConfig.IsNetMode)
        {
            // The login screen's offline test battles have no city: they go back to the login.
            Object.FindObjectOfType<StartUp>().ReturnToLogin();
            return;
        }
        SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetProcedureBuild(), null);
    }

    public override void Leave()
    {
        m_battleModule.GetPassiveSkillMgr().UnInit();
        SingletonMgr.GetModuleMgr().SetModuleBattle(null);
        m_battleModule = null;
        if (m_sceneRoot != null)
        {
            GameObject.Destroy(m_sceneRoot);
            m_sceneRoot = null;
        }
    }
}
