/// <summary>
/// Every second while active, the target loses value1 of its current hp.
/// </summary>
public class PassiveSkillEffectReduceCurHpPercent : PassiveSkillEffectRecoveryHpDuringAlways
{
    protected override float GetHpChange(UnitBase des)
    {
        return -des.GetUnitBattleCalculateInfo().Hp * m_effectParam.m_value1;
    }
}
