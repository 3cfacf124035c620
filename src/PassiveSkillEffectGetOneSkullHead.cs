/// <summary>
/// A skull dropped on a death: the target gains value1 energy, as PassiveSkillEffectRecoveryAngryOnce
/// gives it.
/// </summary>
public class PassiveSkillEffectGetOneSkullHead : PassiveSkillEffectRecoveryAngryOnce
{
}
