/// <summary>
/// Reflects common-attack damage as PassiveSkillEffectReflectionHurt does.
/// </summary>
public class PassiveSkillReflectionCommonHurtNew : PassiveSkillEffectReflectionHurt
{
}
