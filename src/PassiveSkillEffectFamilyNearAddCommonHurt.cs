/// <summary>
/// More common-attack damage on a near target: the condition fires on the distance, the change is
/// PassiveSkillEffectAddCommonHurt's.
/// </summary>
public class PassiveSkillEffectFamilyNearAddCommonHurt : PassiveSkillEffectAddCommonHurt
{
}
