/// <summary>
/// More skill damage on a far target: the condition fires on the distance, the change is
/// PassiveSkillEffectAddSkillHurt's.
/// </summary>
public class PassiveSkillEffectFamilyFarAddSkillHurt : PassiveSkillEffectAddSkillHurt
{
}
