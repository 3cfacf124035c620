/// <summary>
/// 免疫法术防御减少
/// </summary>
public class PassiveSkillImmueReduceSpellDef : PassiveSkillEffectBase
{
    public PassiveSkillImmueReduceSpellDef()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        // Acts on m_desUnitIndex rather than unitId and marks that unit immune to spell defense
        // reduction.
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desUnitIndex);
        des.GetUnitBattleCalculateInfo().AddImmuneSpellDefDown();
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        // Removes the mark from the same unit, which keeps the add and remove calls paired.
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desUnitIndex);
        des.GetUnitBattleCalculateInfo().RemoveImmuneSpellDefDown();
    }
}
