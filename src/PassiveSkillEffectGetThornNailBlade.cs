/// <summary>
/// Thorns: while the unit carries them, value1 of the common-attack damage it takes goes back to
/// the attacker.
/// </summary>
public class PassiveSkillEffectGetThornNailBlade : PassiveSkillEffectReflectionHurt
{
}
