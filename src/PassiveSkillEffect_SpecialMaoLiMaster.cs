using System.Collections.Generic;

/// <summary>
/// Drains part of the opposing side's rage and turns it into skill damage on each living enemy that
/// is not a building or the home base. The damage grows with the number of MaoLi-family units on
/// the source's side. The damage calculation uses as attacker the same-side MaoLi unit whose
/// LeaderId is 23006, while the hit is shown under the source unit.
/// </summary>
public class PassiveSkillEffect_SpecialMaoLiMaster : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_srcUnitIndex);
        List<UnitBase> unitList = this.m_battleModule.GetUnitMgr().GetUnitList();
        int num = 0;
        UnitBase unitBase = null;
        for (int i = 0; i < unitList.Count; i++)
        {
            if (unitList[i].SideId == unitInAndOutBattle.SideId && unitList[i].m_leaderFamily == LeaderFamily.enMaoLi)
            {
                // If several units match, the last one in list order is kept.
                if (unitList[i].LeaderId == 23006)
                {
                    unitBase = unitList[i];
                }
                num++;
            }
        }
        // The opposing side is Side2 when the source is on Side1, and Side1 for any other source
        // side.
        SideIdType sideIdType = SideIdType.Side1;
        if (unitInAndOutBattle.SideId == sideIdType)
        {
            sideIdType = SideIdType.Side2;
        }
        float drainedRage = this.m_battleModule.GetAngryBarLogic().getSideAngry(sideIdType);
        drainedRage *= this.m_effectParam.m_value1;
        // A floor of 1 is used for both the drain and the damage, even when the opposing side
        // holds less rage.
        if (drainedRage < 1f)
        {
            drainedRage = 1f;
        }
        bool flag = false;
        bool isResist = false;
        // Example: enemy rage 50 with m_value1 0.2 drains 10; 3 MaoLi units with m_value2 15 give
        // 10 × 3 × 15 = 450 base damage.
        float baseDmg = drainedRage * (float)num * this.m_effectParam.m_value2;
        // The drain is applied before any damage, attributed to the source unit.
        this.m_battleModule.GetAngryBarLogic().AddAngry(sideIdType, -drainedRage, unitInAndOutBattle.UnitId, this.m_effectParam.m_talentSkillName);
        for (int j = 0; j < unitList.Count; j++)
        {
            if (unitList[j].SideId != unitInAndOutBattle.SideId)
            {
                if (!unitList[j].IsDeath() && unitList[j].m_unitType != UnitType.Building && !unitList[j].IsBigHome())
                {
                    // The calculator may adjust the base amount per target, so the shown damage
                    // can differ between enemies.
                    float dmg = this.m_battleModule.GetAtkCalculator().CalculateSkillHurtMaybeChangeData(unitBase, unitList[j], baseDmg, ref flag, ref isResist, true);
                    this.m_battleModule.GetAtkCalculator().SkillHurtAndShow(this.m_srcUnitIndex, unitList[j].UnitId, false, (int)dmg, false, false, this.m_effectParam.m_talentSkillName, true);
                }
            }
        }
    }
}
