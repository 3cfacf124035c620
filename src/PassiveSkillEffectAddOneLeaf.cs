/// <summary>
/// A new leaf: the unit gets value1 sunlight, as PassiveSkillEffectAddSunlight does.
/// </summary>
public class PassiveSkillEffectAddOneLeaf : PassiveSkillEffectAddSunlight
{
}
