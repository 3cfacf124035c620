using System.Collections.Generic;

/// <summary>
/// Deals spell damage to every living enemy army unit, then heals each living allied army unit by a
/// share of the total damage.
/// </summary>
public class PassiveSkillConvertSideHurtToCureToSameSide : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_srcUnitIndex);
        List<UnitBase> list = new List<UnitBase>();
        List<UnitBase> list2 = new List<UnitBase>();
        List<UnitBase> unitList = this.m_battleModule.GetUnitMgr().GetUnitList();
        for (int i = 0; i < unitList.Count; i++)
        {
            UnitBase unitBase = unitList[i];
            // Only living army units count; home bases and other unit types are neither hit nor
            // healed.
            if (!unitBase.IsDeath() && !unitBase.IsBigHome() && unitBase.m_unitType == UnitType.Army)
            {
                if (unitBase.SideId == unitInAndOutBattle.SideId)
                {
                    list.Add(unitBase);
                }
                else
                {
                    list2.Add(unitBase);
                }
            }
        }
        int num = 0;
        for (int j = 0; j < list2.Count; j++)
        {
            int dmg = 0;
            bool crit = false;
            // Num treats value1 as a flat amount; Percent treats it as a ratio. Any other type
            // deals zero.
            if (this.m_effectParam.m_numType1 == EffectNumType.Num)
            {
                float dmg2 = AtkCalculator.CalculatePassiveSkillSpellHurt(unitInAndOutBattle, list2[j], 0f, this.m_effectParam.m_value1, false);
                dmg = (int)dmg2;
            }
            else if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
            {
                float num2 = AtkCalculator.CalculatePassiveSkillSpellHurt(unitInAndOutBattle, list2[j], this.m_effectParam.m_value1, 0f, true);
                dmg = (int)num2;
            }
            this.m_battleModule.GetAtkCalculator().SkillHurtAndShow(unitInAndOutBattle.UnitId, list2[j].UnitId, false, dmg, crit, false, this.m_effectParam.m_talentSkillName, true);
            this.m_battleModule.GetEffectMgr().Play3dEffect(list2[j].LogicPos, "/assets/effect/wb_baozha_02.assetbundle", 5f, false);
            num += dmg;
        }
        // With no living allies the share stays zero, avoiding a division by zero.
        int num3 = 0;
        if (list.Count != 0)
        {
            num3 = num / list.Count;
        }
        // Heal per ally is average damage times value2: 600 total over 3 allies at 0.5 gives 100
        // each.
        num3 = (int)((float)num3 * this.m_effectParam.m_value2);
        for (int k = 0; k < list.Count; k++)
        {
            UnitBase unitBase2 = list[k];
            this.m_battleModule.GetAtkCalculator().SkillCureAndShow(unitInAndOutBattle.UnitId, unitBase2.UnitId, num3, false, this.m_effectParam.m_talentSkillName);
        }
    }
}
