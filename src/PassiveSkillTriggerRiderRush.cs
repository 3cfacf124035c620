/// <summary>
/// A rider's rush throws the target back as PassiveSkillEffectBeatBack does.
/// </summary>
public class PassiveSkillTriggerRiderRush : PassiveSkillEffectBeatBack
{
}
