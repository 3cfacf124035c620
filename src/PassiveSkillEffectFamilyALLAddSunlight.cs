/// <summary>
/// Sunlight for the whole team: the condition's targets are every allied unit, each given sunlight
/// as PassiveSkillEffectAddSunlight does.
/// </summary>
public class PassiveSkillEffectFamilyALLAddSunlight : PassiveSkillEffectAddSunlight
{
}
