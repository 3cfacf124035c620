/// <summary>
/// Reflects skill damage as PassiveSkillEffectReflectSkillHurt does.
/// </summary>
public class PassiveSkillReflectionSkillHurtNew : PassiveSkillEffectReflectSkillHurt
{
}
