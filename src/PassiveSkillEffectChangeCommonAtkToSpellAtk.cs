/// <summary>
/// The unit's attack lands as a spell: spell damage as PassiveSkillEffectMakeSpellHurt deals.
/// </summary>
public class PassiveSkillEffectChangeCommonAtkToSpellAtk : PassiveSkillEffectMakeSpellHurt
{
}
