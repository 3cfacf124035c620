/// <summary>
/// Move speed overlay: each activation adds one more layer of value1 move speed percent, each
/// deactivation takes the latest off; MoveSpeedDownOverlay stacks losses.
/// </summary>
public class PassiveSkillEffectMoveSpeedUpOverlay : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        info.MoveSpeedBuffPercent += Value(isAdd);
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return m_effectParam.m_value1 < 0 && info.GetImmuneMoveSpeedDown();
    }
}
