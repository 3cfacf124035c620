/// <summary>
/// Gives the target value1 sunlight.
/// </summary>
public class PassiveSkillEffectAddSunlight : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBattleCalculateInfo info = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).GetUnitBattleCalculateInfo();
        // The count is read and written back whole, so a negative value1 lowers it; value1 is cut
        // toward zero, e.g. 2.7 adds 2.
        info.setSunlightNum(info.getSunlightNum() + (int)m_effectParam.m_value1);
    }
}
