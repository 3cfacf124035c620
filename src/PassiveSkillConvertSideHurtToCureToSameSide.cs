/*
 * Deals spell damage from the source unit to each living army unit on another side, then turns the
 * summed damage into healing for the source's own side. Both target lists are built in one pass
 * over the unit manager's list, skipping dead units, the home base and non-army units, so the
 * allies can include the source unit itself. The healing is the total damage divided evenly among
 * those allies, then scaled by m_value2. All of this runs once, inside SetActive.
 */
using System.Collections.Generic;

public class PassiveSkillConvertSideHurtToCureToSameSide : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_srcUnitIndex);
        List<UnitBase> list = new List<UnitBase>();
        List<UnitBase> enemyList = new List<UnitBase>();
        List<UnitBase> unitList = this.m_battleModule.GetUnitMgr().GetUnitList();
        for (int i = 0; i < unitList.Count; i++)
        {
            UnitBase unitBase = unitList[i];
            // A unit that passes these filters is an enemy whenever its side differs from the
            // source's, so units of any other side are hit.
            if (!unitBase.IsDeath() && !unitBase.IsBigHome() && unitBase.m_unitType == UnitType.Army)
            {
                if (unitBase.SideId == unitInAndOutBattle.SideId)
                {
                    list.Add(unitBase);
                }
                else
                {
                    enemyList.Add(unitBase);
                }
            }
        }
        int num = 0;
        for (int j = 0; j < enemyList.Count; j++)
        {
            int dmg = 0;
            bool crit = false;
            // If m_numType1 is neither Num nor Percent, dmg stays 0, but the zero hit is still
            // shown and the effect still plays.
            if (this.m_effectParam.m_numType1 == EffectNumType.Num)
            {
                // Num passes m_value1 in the flat slot with the flag false, while Percent passes
                // it in the ratio slot with the flag true.
                float flatDmg = AtkCalculator.CalculatePassiveSkillSpellHurt(unitInAndOutBattle, enemyList[j], 0f, this.m_effectParam.m_value1, false);
                dmg = (int)flatDmg;
            }
            else if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
            {
                float percentDmg = AtkCalculator.CalculatePassiveSkillSpellHurt(unitInAndOutBattle, enemyList[j], this.m_effectParam.m_value1, 0f, true);
                dmg = (int)percentDmg;
            }
            this.m_battleModule.GetAtkCalculator().SkillHurtAndShow(unitInAndOutBattle.UnitId, enemyList[j].UnitId, false, dmg, crit, false, this.m_effectParam.m_talentSkillName, true);
            this.m_battleModule.GetEffectMgr().Play3dEffect(enemyList[j].LogicPos, "/assets/effect/wb_baozha_02.assetbundle", 5f, false);
            // This sums the computed dmg values handed to SkillHurtAndShow, and that sum is what
            // gets shared out as healing.
            num += dmg;
        }
        int cure = 0;
        // The guard avoids dividing by zero: with no allies, cure stays 0 and the healing loop
        // below does nothing.
        if (list.Count != 0)
        {
            cure = num / list.Count;
        }
        // Integer division happens before the scaling. Example: hits of 100, 120 and 81 give 301;
        // split over 2 allies that is 150, and with m_value2 = 0.5 each ally is cured for 75.
        cure = (int)((float)cure * this.m_effectParam.m_value2);
        for (int k = 0; k < list.Count; k++)
        {
            UnitBase ally = list[k];
            this.m_battleModule.GetAtkCalculator().SkillCureAndShow(unitInAndOutBattle.UnitId, ally.UnitId, cure, false, this.m_effectParam.m_talentSkillName);
        }
    }
}
