/// <summary>
/// The blue sun form: the unit's spell power rises as PassiveSkillEffectAddSpell raises it.
/// </summary>
public class PassiveSkillEffectGetCangEnergy : PassiveSkillEffectAddSpell
{
}
