public class AstarBattleHelper
{
    public static TalentSkillClient ConvertMsgTalentSkillToTalentSkillClient(Msg.TalentSkill talentSkill)
    {
        TalentSkillClient client = new TalentSkillClient();
        client.Id = talentSkill.Id;
        client.Level = talentSkill.Level;
        client.State = talentSkill.State;
        return client;
    }

    /// <summary>
    /// An effect prefab name to its bundle path, e.g. "Eff_A" gives "/assets/effect/Eff_A.assetbundle".
    /// </summary>
    public static string ConvertEffectPrefabNameToPrefabPath(string prefabName)
    {
        return "/assets/effect/" + prefabName + ".assetbundle";
    }

    /// <summary>
    /// The editor's test of a network PvP match with these leaders: it enters the battle
    /// procedure with them, as TestBattleHelper does.
    /// </summary>
    public void NetPvpMatchTest(System.Collections.Generic.List<LeaderMatchInfo> leaderMatchList)
    {
        SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetAstarBattleProcedure(), leaderMatchList);
    }

    /// <summary>
    /// Spearmen and cavalry fight up close; every other arm is ranged.
    /// </summary>
    public static bool IsNearArmy(ArmyType armyType)
    {
        return armyType == ArmyType.Qiangbing || armyType == ArmyType.Qibing;
    }
}
