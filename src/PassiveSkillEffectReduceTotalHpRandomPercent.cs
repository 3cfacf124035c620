/// <summary>
/// 被动效果，降低Hp一定百分比加随机百分比范围
/// </summary>
public class PassiveSkillEffectReduceTotalHpRandomPercent : PassiveSkillEffectBase
{
    public PassiveSkillEffectReduceTotalHpRandomPercent()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase attack = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        UnitBase target = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        // Non-Army units and league PvE bosses are skipped and take no damage.
        if (target.m_unitType != UnitType.Army)
        {
            return;
        }
        if (target.m_isLeaguePveBoss)
        {
            return;
        }
        // Maps the random rate linearly: a rate of 0 gives value1 and 1 gives value2. With 0.5,
        // value1 0.1 and value2 0.3, percent is 0.2, so TotalHp 5000 gives 1000.
        float percent = LogicRandom.RandomRate();
        percent = percent * (m_effectParam.m_value2 - m_effectParam.m_value1) + m_effectParam.m_value1;
        int hurt = (int)(target.GetUnitBattleCalculateInfo().TotalHp * percent);

        // 根据降低真实伤害的百分比设置伤害
        hurt = (int)(hurt * (1.0f - target.GetUnitBattleCalculateInfo().ReduceRealDamagePercent));

        // The resistance effect plays only when the target's real-damage reduction is above zero.
        if (target.GetUnitBattleCalculateInfo().ReduceRealDamagePercent > 0)
        {
            string effPath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath("Eff_DiKang_Debuff_01");
            m_battleModule.GetEffectMgr().PlayContinueEffect(target.UnitId, effPath, 1.0f, true, false);
        }

        // The final, already-reduced amount is applied directly as passive damage from the source.
        m_battleModule.GetAtkCalculator().PassiveAttackAndShow(attack.UnitId,target.UnitId, false, hurt, false, false, m_effectParam.m_talentSkillName);
    }
}
