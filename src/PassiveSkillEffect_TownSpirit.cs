/// <summary>
/// Marks the target with town spirit while active; add and remove calls must stay paired.
/// </summary>
public class PassiveSkillEffect_TownSpirit : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        unitInAndOutBattle.GetUnitBattleCalculateInfo().AddTownSpirit();
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveTownSpirit();
    }
}
