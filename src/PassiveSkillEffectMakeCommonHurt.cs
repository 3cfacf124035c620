/// <summary>
/// One common hit from the source on the target, scaled by value1; it can miss.
/// </summary>
public class PassiveSkillEffectMakeCommonHurt : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        AtkCalculator calculator = m_battleModule.GetAtkCalculator();
        bool isBackAttack = false;
        bool isCritical = false;
        // A miss is rolled first; on a miss the damage calculation is skipped entirely and
        // AttackAndShow still runs, showing the miss with zero damage.
        bool isMiss = calculator.CalculateMiss(src, des);
        // The calculation fills isBackAttack and isCritical by reference and takes value1 as its
        // last argument; the int cast drops any fraction.
        int hurt = isMiss ? 0 : (int)calculator.CalculateCommonAttackMaybeChangeData(src, des, ref isBackAttack, ref isCritical, m_effectParam.m_talentSkillName, false, m_effectParam.m_value1);
        calculator.AttackAndShow(m_srcUnitIndex, unitId, isMiss, hurt, isBackAttack, isCritical, m_effectParam.m_talentSkillName);
    }
}
