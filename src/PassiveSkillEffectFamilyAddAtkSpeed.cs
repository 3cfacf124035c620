/// <summary>
/// Attack speed for the whole team: the condition's targets are every allied unit, each changed as
/// PassiveSkillEffectAddAtkSpeed does.
/// </summary>
public class PassiveSkillEffectFamilyAddAtkSpeed : PassiveSkillEffectAddAtkSpeed
{
}
