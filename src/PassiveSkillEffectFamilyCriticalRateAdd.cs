/// <summary>
/// Critical hit rate for the whole team: the condition's targets are every allied unit, each
/// changed as PassiveSkillEffectCriticalRateAdd does.
/// </summary>
public class PassiveSkillEffectFamilyCriticalRateAdd : PassiveSkillEffectCriticalRateAdd
{
}
