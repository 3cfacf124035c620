/// <summary>
/// Hit rate for the whole team: the condition's targets are every allied unit, each changed as
/// PassiveSkillEffectHitRateUp does.
/// </summary>
public class PassiveSkillEffectFamilyHitRateAdd : PassiveSkillEffectHitRateUp
{
}
