/// <summary>
/// Attack speed overlay: each activation adds one more layer of value1 attack speed percent, each
/// deactivation takes the latest off; AtkSpeedDownOverlay stacks losses.
/// </summary>
public class PassiveSkillEffectAtkSpeedUpOverlay : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        info.AtkSpeedBuffPercent += Value(isAdd);
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return m_effectParam.m_value1 < 0 && info.GetImmuneAtkSpeedDown();
    }
}
