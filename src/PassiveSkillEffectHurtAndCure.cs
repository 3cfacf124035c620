/// <summary>
/// 攻击一个目标，降低目标的固定hp值，然后攻击者捡回来
/// </summary>
public class PassiveSkillEffectHurtAndCure : PassiveSkillEffectBase
{
    public PassiveSkillEffectHurtAndCure()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase attack = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        UnitBase target = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desUnitIndex);

        // Damage is a share of the target's total HP; for example, TotalHp 10000 with value1 0.05
        // gives 500, and a ReduceRealDamagePercent of 0.2 then cuts it to 400.
        int hurt = (int)(target.GetUnitBattleCalculateInfo().TotalHp * m_effectParam.m_value1);

        // 根据降低真实伤害的百分比设置伤害
        hurt = (int)(hurt * (1.0f - target.GetUnitBattleCalculateInfo().ReduceRealDamagePercent));

        // The resistance effect plays only when the target actually reduced the damage.
        if (target.GetUnitBattleCalculateInfo().ReduceRealDamagePercent > 0)
        {
            string effPath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath("Eff_DiKang_Debuff_01");
            m_battleModule.GetEffectMgr().PlayContinueEffect(target.UnitId, effPath, 1.0f, true, false);
        }

        // The precomputed amount is passed straight in, so this hit does not go through the normal
        // attack formula.
        m_battleModule.GetAtkCalculator().PassiveAttackAndShow(attack.UnitId,target.UnitId, false, hurt, false, false, m_effectParam.m_talentSkillName);

        // The attacker heals by the damage done, scaled by its own cure bonus.
        int cure = (int)((1f + attack.GetUnitBattleCalculateInfo().CureEffectPercent) * hurt);
        // The heal is based on the computed damage, not on HP actually removed: 400 damage with a
        // CureEffectPercent of 0.1 heals 440.
        m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcUnitIndex, m_srcUnitIndex, cure, false, m_effectParam.m_talentSkillName);
    }
}
