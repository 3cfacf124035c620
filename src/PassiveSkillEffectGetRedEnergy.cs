/// <summary>
/// The red sun form: the unit heals from the damage it deals, as PassiveSkillEffectVampireEffect
/// makes it.
/// </summary>
public class PassiveSkillEffectGetRedEnergy : PassiveSkillEffectVampireEffect
{
}
