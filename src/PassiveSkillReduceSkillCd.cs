/// <summary>
/// While active, the target's skill cools down value1 seconds sooner after each cast (AddSkillCd, a
/// negative value1, later), listening as PassiveSkillEffectSkillCostDown does.
/// </summary>
public class PassiveSkillReduceSkillCd : PassiveSkillEffectSkillCostDown
{
    protected override void OnCast(UnitBase unit)
    {
        AstarTeam team = unit as AstarTeam;
        if (team != null)
        {
            team.AddSkillAccTime(m_effectParam.m_value1);
        }
    }
}
