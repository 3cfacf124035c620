/// <summary>
/// Every second while active, the target loses value1 of its maximum hp.
/// </summary>
public class PassiveSkillEffectReduceTotalHpPercent : PassiveSkillEffectRecoveryHpDuringAlways
{
    protected override float GetHpChange(UnitBase des)
    {
        return -des.GetUnitBattleCalculateInfo().TotalHp * m_effectParam.m_value1;
    }
}
