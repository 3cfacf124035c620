/// <summary>
/// All damage dealt, for the whole team: the condition's targets are every allied unit, each
/// changed as PassiveSkillEffectAddAllHurt does.
/// </summary>
public class PassiveSkillEffectFamilyAddAllHurt : PassiveSkillEffectAddAllHurt
{
}
