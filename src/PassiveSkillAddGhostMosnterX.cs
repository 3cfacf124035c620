/// <summary>
/// Raises (or, with a negative value1, lowers) the force of the spirit beast of the target's side,
/// its spell power, by value1 while active. The Y and Z classes change its other properties.
/// </summary>
public class PassiveSkillAddGhostMosnterX : PassiveSkillEffectBase
{
    private int m_propertyId;

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        ChangeGhostMonster(unitId, true);
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        ChangeGhostMonster(unitId, false);
    }

    private void ChangeGhostMonster(int unitId, bool isAdd)
    {
        BattleGhostMonsterBase ghostMonster = m_battleModule.GetUnitMgr().GetMainGhostMonster(m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).SideId);
        if (ghostMonster != null)
        {
            Change(ghostMonster, isAdd);
        }
    }

    protected virtual void Change(BattleGhostMonsterBase ghostMonster, bool isAdd)
    {
        UnitBattleCalculateInfo info = ghostMonster.GetUnitBattleCalculateInfo();
        if (isAdd)
        {
            m_propertyId = info.AddSpellBuffNumDeltaNew(new UnitPropertyChange(m_srcUnitIndex, GetEffectType(), m_effectParam.m_value1, m_effectParam.m_talentSkillName));
        }
        else
        {
            info.RemoveSpellBuffNumDeltaNew(m_propertyId);
        }
    }
}
