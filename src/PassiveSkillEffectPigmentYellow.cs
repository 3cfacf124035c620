/// <summary>
/// Yellow pigment: the unit ignores part of the target's spell defence, as
/// PassiveSkillEffectIgnoreSpellDef does.
/// </summary>
public class PassiveSkillEffectPigmentYellow : PassiveSkillEffectIgnoreSpellDef
{
}
