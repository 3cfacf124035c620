/// <summary>
/// Blue pigment: raises attack as PassiveSkillEffectAddAtk does.
/// </summary>
public class PassiveSkillEffectPigmentBlue : PassiveSkillEffectAddAtk
{
}
