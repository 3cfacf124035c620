/// <summary>
/// While active, the target (a unit of the source's side) carries the talent_skill row value1 as
/// one more passive skill.
/// </summary>
public class PassiveSkillCloneTalentSkillToSameSide : PassiveSkillRandomTalentSkill
{
    protected override int GetTalentSkillId()
    {
        return (int)m_effectParam.m_value1;
    }
}
