/// <summary>
/// A filled pigment slot turns the target's element into value1 (a Porperty) while active.
/// </summary>
public class PassiveSkillEffectPigmentTuning : PassiveSkillEffectBase
{
    private Porperty m_oldProperty;

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        m_oldProperty = unit.Property;
        unit.Property = (Porperty)(int)m_effectParam.m_value1;
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).Property = m_oldProperty;
    }
}
