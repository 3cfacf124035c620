/// <summary>
/// An element ball: spell damage as PassiveSkillEffectMakeSpellHurt deals.
/// </summary>
public class PassiveSkillEffectMagicBall : PassiveSkillEffectMakeSpellHurt
{
}
