/// <summary>
/// A laid mine goes off: spell damage on the target as PassiveSkillEffectMakeSpellHurt deals.
/// </summary>
public class PassiveSkillEffectLayEggsMineHurt : PassiveSkillEffectMakeSpellHurt
{
}
