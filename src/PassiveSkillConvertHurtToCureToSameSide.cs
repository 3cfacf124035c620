using System.Collections.Generic;

/// <summary>
/// Deals spell damage to the target (value1 a share of the source's power when Percent, a flat
/// amount when Num), then heals the living allied army units of the source by value2 of that
/// damage, shared out among them.
/// </summary>
public class PassiveSkillConvertHurtToCureToSameSide : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        bool isPercent = m_effectParam.m_numType1 == EffectNumType.Percent;
        int hurt = (int)AtkCalculator.CalculatePassiveSkillSpellHurt(src, des, isPercent ? m_effectParam.m_value1 : 0f, isPercent ? 0f : m_effectParam.m_value1, isPercent);
        m_battleModule.GetAtkCalculator().SkillHurtAndShow(m_srcUnitIndex, unitId, false, hurt, false, false, m_effectParam.m_talentSkillName, true);
        List<UnitBase> allies = new List<UnitBase>();
        List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
        for (int i = 0; i < unitList.Count; i++)
        {
            if (!unitList[i].IsDeath() && unitList[i].m_unitType == UnitType.Army && unitList[i].SideId == src.SideId)
            {
                allies.Add(unitList[i]);
            }
        }
        for (int i = 0; i < allies.Count; i++)
        {
            int cure = (int)(hurt * m_effectParam.m_value2 / allies.Count);
            m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcUnitIndex, allies[i].UnitId, cure, false, m_effectParam.m_talentSkillName);
        }
    }
}
