/// <summary>
/// Silences the target's skill while active, unless it is immune to silence.
/// </summary>
public class PassiveSkillEffectSlient : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.SetSkillSlient(m_srcUnitIndex, TraceSrc.PassiveSkill, m_effectParam.m_talentSkillName, false));
        }
        else
        {
            info.RemoveSkillSlient(m_propertyIds.Pop());
        }
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return info.GetImmuneSlient();
    }
}
