/// <summary>
/// 免疫嘲讽
/// </summary>
public class PassiveSkillImmueTaunt : PassiveSkillEffectBase
{
    /// <summary>
    /// Handle returned by SetTauntImmue; a second activation before deactivation overwrites it and
    /// loses the first handle.
    /// </summary>
    private int m_propertyId;
    public PassiveSkillImmueTaunt()
    {

    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        m_propertyId = unitBase.GetUnitBattleCalculateInfo().SetTauntImmue();
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        // Removes the immunity by the stored handle on the activated unit.
        unitBase.GetUnitBattleCalculateInfo().RemoveTauntImmue(m_propertyId);
    }
}
