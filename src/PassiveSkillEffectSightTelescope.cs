/// <summary>
/// Telescope: the unit sees and so reaches further, as PassiveSkillEffectAddAtkDistance does.
/// </summary>
public class PassiveSkillEffectSightTelescope : PassiveSkillEffectAddAtkDistance
{
}
