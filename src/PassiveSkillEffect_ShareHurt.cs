/// <summary>
/// Adds a share-hurt entry to the activated unit's calculate info on activation and removes one on
/// deactivation, so the two calls must pair on the same unit.
/// </summary>
public class PassiveSkillEffect_ShareHurt : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        unitInAndOutBattle.GetUnitBattleCalculateInfo().AddShareHurt();
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveShareHurt();
    }
}
