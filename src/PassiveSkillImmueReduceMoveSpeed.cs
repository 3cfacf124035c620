/// <summary>
/// Marks the m_desUnitIndex unit, not the unitId argument, as immune to move speed reduction on
/// activation. The mark is removed from that same unit on deactivation.
/// </summary>
public class PassiveSkillImmueReduceMoveSpeed : PassiveSkillEffectBase
{
    public PassiveSkillImmueReduceMoveSpeed()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desUnitIndex);
        des.GetUnitBattleCalculateInfo().AddImmuneMoveSpeedDown();
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desUnitIndex);
        des.GetUnitBattleCalculateInfo().RemoveImmuneMoveSpeedDown();
    }
}
