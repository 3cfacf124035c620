/// <summary>
/// The lightning state: the unit attacks faster, as PassiveSkillEffectAddAtkSpeed makes it.
/// </summary>
public class PassiveSkillEffectSelfLightningState : PassiveSkillEffectAddAtkSpeed
{
}
