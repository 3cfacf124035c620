/// <summary>
/// Makes the source unit carry out one common attack on the activated unit. Damage comes from the
/// calculator with m_value1, and a separate miss roll decides the hit; the result is shown under a
/// fixed label instead of the talent skill name.
/// </summary>
public class PassiveSkillEffectSpellCommonAtk : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        bool flag = false;
        bool isCritical = false;
        int dmg = 0;
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_srcUnitIndex);
        UnitBase target = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        // flag and isCritical are filled in by reference here and then passed on to AttackAndShow.
        dmg = (int)this.m_battleModule.GetAtkCalculator().CalculateCommonAttackMaybeChangeData(unitInAndOutBattle, target, ref flag, ref isCritical, this.m_effectParam.m_talentSkillName, true, this.m_effectParam.m_value1);
        bool miss = this.m_battleModule.GetAtkCalculator().CalculateMiss(unitInAndOutBattle, target);
        this.m_battleModule.GetAtkCalculator().AttackAndShow(this.m_srcUnitIndex, unitId, miss, dmg, flag, isCritical, "一次战法普攻");
    }
}
