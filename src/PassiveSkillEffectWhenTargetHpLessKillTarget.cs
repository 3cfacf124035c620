/// <summary>
/// While active, the unit's common attack kills outright a target whose hp is at or below value1
/// of its maximum.
/// </summary>
public class PassiveSkillEffectWhenTargetHpLessKillTarget : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        info.IsKillTarget = isAdd;
        info.KillTargetHpPercent = isAdd ? m_effectParam.m_value1 : 0;
    }
}
