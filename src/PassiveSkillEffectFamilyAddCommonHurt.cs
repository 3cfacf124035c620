/// <summary>
/// Common-attack damage for the whole team: the condition's targets are every allied unit, each
/// changed as PassiveSkillEffectAddCommonHurt does.
/// </summary>
public class PassiveSkillEffectFamilyAddCommonHurt : PassiveSkillEffectAddCommonHurt
{
}
