/// <summary>
/// 攻击一个目标，降低目标的固定hp值，然后自己捡回来
/// </summary>
public class PassiveSkillEffectHurtAndCureSelf : PassiveSkillEffectBase
{
    public PassiveSkillEffectHurtAndCureSelf()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase attack = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        // The target is the activated unit, not m_desUnitIndex.
        UnitBase target = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        // Non-Army units and league PvE bosses are skipped entirely, so they take no damage and
        // the source gets no heal.
        if (target.m_unitType != UnitType.Army)
        {
            return;
        }
        if (target.m_isLeaguePveBoss)
        {
            return;
        }
        // For example, TotalHp 8000 with value1 0.1 gives 800 before the resistance cut.
        int hurt = (int)(target.GetUnitBattleCalculateInfo().TotalHp * m_effectParam.m_value1);

        // 根据降低真实伤害的百分比设置伤害
        hurt = (int)(hurt * (1.0f - target.GetUnitBattleCalculateInfo().ReduceRealDamagePercent));

        if (target.GetUnitBattleCalculateInfo().ReduceRealDamagePercent > 0)
        {
            string effPath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath("Eff_DiKang_Debuff_01");
            m_battleModule.GetEffectMgr().PlayContinueEffect(target.UnitId, effPath, 1.0f, true, false);
        }

        m_battleModule.GetAtkCalculator().PassiveAttackAndShow(attack.UnitId,target.UnitId, false, hurt, false, false, m_effectParam.m_talentSkillName);
        // The source heals by exactly the computed damage, with no cure bonus applied, unlike the
        // variant that scales by CureEffectPercent.
        m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcUnitIndex, m_srcUnitIndex, hurt, false, m_effectParam.m_talentSkillName);
    }
}
