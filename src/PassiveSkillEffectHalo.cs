/*
 * SetActive scans the unit list once, buffs each ally that qualifies, and records each changed
 * info with the id its add returned. SetDeactive removes each change by that id and then empties
 * both lists. Units that enter or leave range later are left as they were at activation.
 */
using System.Collections.Generic;

/// <summary>
/// An aura: while active, every living unit of the target's side within m_effectWidth of it (all
/// of them when no width is given) gains value1 attack (a flat amount or a percent).
/// </summary>
public class PassiveSkillEffectHalo : PassiveSkillEffectBase
{
    private List<UnitBattleCalculateInfo> m_infos = new List<UnitBattleCalculateInfo>();
    private List<int> m_propertyIds = new List<int>();

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase center = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
        for (int i = 0; i < unitList.Count; i++)
        {
            UnitBase unit = unitList[i];
            // The centre unit passes this test and is buffed too; a width of -1 skips the distance
            // check.
            if (unit.IsDeath() || unit.SideId != center.SideId
                || (m_effectParam.m_effectWidth != -1 && (unit.LogicPos - center.LogicPos).magnitude > m_effectParam.m_effectWidth))
            {
                continue;
            }
            UnitBattleCalculateInfo info = unit.GetUnitBattleCalculateInfo();
            UnitPropertyChange change = new UnitPropertyChange(m_srcUnitIndex, GetEffectType(), m_effectParam.m_value1, m_effectParam.m_talentSkillName);
            m_infos.Add(info);
            // The id is kept at the same index as its info, because SetDeactive pairs them by
            // position.
            m_propertyIds.Add(m_effectParam.m_numType1 == EffectNumType.Percent ? info.AddAtkBuffPercent(change) : info.AddAtkBuffNum(change));
        }
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        for (int i = 0; i < m_infos.Count; i++)
        {
            if (m_effectParam.m_numType1 == EffectNumType.Percent)
            {
                m_infos[i].RemoveAtkBuffPercent(m_propertyIds[i]);
            }
            else
            {
                m_infos[i].RemoveAtkBuffNum(m_propertyIds[i]);
            }
        }
        m_infos.Clear();
        m_propertyIds.Clear();
    }
}
