/// <summary>
/// While active, the target's skill cools down value1 seconds sooner after each cast (AddSkillCd, a
/// negative value1, later), listening as PassiveSkillEffectSkillCostDown does.
/// </summary>
public class PassiveSkillReduceSkillCd : PassiveSkillEffectSkillCostDown
{
    protected override void OnCast(UnitBase unit)
    {
        unit.m_skillCDMgr.ReduceCurCD(m_effectParam.m_value1);
    }
}
