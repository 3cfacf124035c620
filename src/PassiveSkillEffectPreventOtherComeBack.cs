/// <summary>
/// Hatred: the target is held on the source and cannot fall back, as PassiveSkillAreaTaunt holds
/// it.
/// </summary>
public class PassiveSkillEffectPreventOtherComeBack : PassiveSkillAreaTaunt
{
}
