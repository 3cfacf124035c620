/// <summary>
/// Red pigment: the unit ignores part of the target's defence, as PassiveSkillEffectIgnoreDef does.
/// </summary>
public class PassiveSkillEffectPigmentRed : PassiveSkillEffectIgnoreDef
{
}
