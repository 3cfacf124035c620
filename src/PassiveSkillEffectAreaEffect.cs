using System.Collections.Generic;

/// <summary>
/// Spell damage, as PassiveSkillEffectMakeSpellHurt deals, on every living enemy of the source
/// within m_effectWidth of the target (on the target alone when no width is given).
/// </summary>
public class PassiveSkillEffectAreaEffect : PassiveSkillEffectMakeSpellHurt
{
    protected override void Hit(int unitId)
    {
        if (m_effectParam.m_effectWidth == -1)
        {
            base.Hit(unitId);
            return;
        }
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        UnitBase center = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
        for (int i = 0; i < unitList.Count; i++)
        {
            UnitBase unit = unitList[i];
            if (!unit.IsDeath() && m_battleModule.GetLogic().IsEnemy(src.SideId, unit.SideId)
                && (unit.LogicPos - center.LogicPos).magnitude <= m_effectParam.m_effectWidth)
            {
                base.Hit(unit.UnitId);
            }
        }
    }
}
