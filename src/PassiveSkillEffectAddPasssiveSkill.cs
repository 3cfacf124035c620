/// <summary>
/// Gives the unit one of the talent skills listed in param, as PassiveSkillRandomTalentSkill does.
/// </summary>
public class PassiveSkillEffectAddPasssiveSkill : PassiveSkillRandomTalentSkill
{
}
