/// <summary>
/// Cuts the activated unit's current skill cooldown by value1 each time the effect fires; there is
/// no deactivation override.
/// </summary>
public class PassiveSkillEffectReduceCurCD : PassiveSkillEffectBase
{
    public PassiveSkillEffectReduceCurCD()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        unitBase.m_skillCDMgr.ReduceCurCD(m_effectParam.m_value1);
    }
}
