/// <summary>
/// 清除Debuff
/// </summary>
public class PassiveSkillEffectClearDebuff : PassiveSkillEffectBase
{
    public PassiveSkillEffectClearDebuff()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase desUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        // Only Army units are cleansed; any other unit type returns without changes.
        if (desUnit.m_unitType != UnitType.Army)
        {
            return;
        }
        // value1 is truncated to an int and limits how many debuffs and bad passive effects are
        // removed.
        desUnit.ClearDebuffAndBadPassiveEffect((int)m_effectParam.m_value1);
    }
}
