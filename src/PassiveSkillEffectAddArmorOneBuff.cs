/// <summary>
/// A unit already in armour blocks value1 more common hits.
/// </summary>
public class PassiveSkillEffectAddArmorOneBuff : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBattleCalculateInfo info = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).GetUnitBattleCalculateInfo();
        if (info.ArmorBuffOne > 0)
        {
            info.ArmorBuffOne += (int)m_effectParam.m_value1;
        }
    }
}
