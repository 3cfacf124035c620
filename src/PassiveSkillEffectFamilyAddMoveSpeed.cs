/// <summary>
/// Move speed for the whole team: the condition's targets are every allied unit, each changed as
/// PassiveSkillEffectAddMoveSpeed does.
/// </summary>
public class PassiveSkillEffectFamilyAddMoveSpeed : PassiveSkillEffectAddMoveSpeed
{
}
