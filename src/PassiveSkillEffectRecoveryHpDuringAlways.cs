/// <summary>
/// Every second while active, changes the target's hp by GetHpChange: value1 of its maximum hp
/// (Percent) or a flat value1 (Num). A gain heals (RecoveryHpDuringAlways); a loss
/// (ReduceHpDuringAlways, a negative value1) hurts, less the target's real-damage reduction.
/// </summary>
public class PassiveSkillEffectRecoveryHpDuringAlways : PassiveSkillEffectBase
{
    private float m_time;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        if (!IsActive())
        {
            return;
        }
        m_time += delta;
        if (m_time < 1f)
        {
            return;
        }
        m_time -= 1f;
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desUnitIndex);
        if (des.IsDeath())
        {
            return;
        }
        float change = GetHpChange(des);
        if (change > 0)
        {
            m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcUnitIndex, m_desUnitIndex, (int)change, false, m_effectParam.m_talentSkillName);
        }
        else if (change < 0)
        {
            int hurt = (int)(-change * (1f - des.GetUnitBattleCalculateInfo().ReduceRealDamagePercent));
            m_battleModule.GetAtkCalculator().PassiveAttackAndShow(m_srcUnitIndex, m_desUnitIndex, false, hurt, false, false, m_effectParam.m_talentSkillName);
        }
    }

    protected virtual float GetHpChange(UnitBase des)
    {
        if (m_effectParam.m_numType1 == EffectNumType.Percent)
        {
            return des.GetUnitBattleCalculateInfo().TotalHp * m_effectParam.m_value1;
        }
        return m_effectParam.m_value1;
    }
}
