using System.Collections.Generic;

public class PassiveSkillEffect_AddHurtAndAddCure : PassiveSkillEffectBase
{
    /// <summary>
    /// Number of living same-side units whose leader family is enFengchen, counted at activation;
    /// it scales every bonus this effect adds.
    /// </summary>
    private int count = 0;

    /// <summary>
    /// Ids returned by the Add calls, kept so SetDeactive can remove exactly the entries this
    /// effect added.
    /// </summary>
    private int effectid1 = 0;

    private int effectid2 = 0;

    private int effectid3 = 0;

    public PassiveSkillEffect_AddHurtAndAddCure()
    {
    }

    /// <summary>
    /// Counts the qualifying allies first, then registers three percentage bonuses on the
    /// activating unit.
    /// </summary>
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);

        UnitBase curActiveUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);

        List<UnitBase> list = m_battleModule.GetUnitMgr().GetUnitList();

        // Reset so that a repeated activation does not add to an earlier count.
        count = 0;

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].SideId == curActiveUnit.SideId && !list[i].IsDeath() && list[i].m_battleUnitInfo.leaderFType == LeaderFamily.enFengchen)
            {
                count++;
            }
        }

        // Common and spell hurt both get count times m_value1; for example, three qualifying
        // allies and an m_value1 of 5 give 15 to each.
        effectid1 = curActiveUnit.GetUnitBattleCalculateInfo().AddAtkSideCommonHurtAddPercent(
            new UnitPropertyChange(m_srcUnitIndex, GetEffectType(), count * m_effectParam.m_value1, m_effectParam.m_talentSkillName)
            );

        effectid2 = curActiveUnit.GetUnitBattleCalculateInfo().AddAtkSideSpellHurtAddPercent(
            new UnitPropertyChange(m_srcUnitIndex, GetEffectType(), count * m_effectParam.m_value1, m_effectParam.m_talentSkillName)
            );

        // Healing uses m_value2 with the same count.
        effectid3 = curActiveUnit.GetUnitBattleCalculateInfo().AddCureEffectPercent(
            new UnitPropertyChange(m_srcUnitIndex, GetEffectType(), count * m_effectParam.m_value2, m_effectParam.m_talentSkillName)
            );
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);

        // The unit is looked up by m_desUnitIndex, and the three stored ids remove its bonuses.
        UnitBase curActiveUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desUnitIndex);
        curActiveUnit.GetUnitBattleCalculateInfo().RemoveAtkSideCommonHurtAddPercent(effectid1);
        curActiveUnit.GetUnitBattleCalculateInfo().RemoveAtkSideSpellHurtAddPercent(effectid2);
        curActiveUnit.GetUnitBattleCalculateInfo().RemoveCureEffectPercent(effectid3);
    }
}
