/// <summary>
/// Fireworks burst over the target: spell damage around it as PassiveSkillEffectAreaEffect deals.
/// </summary>
public class PassiveSkillEffectFireworkEffect : PassiveSkillEffectAreaEffect
{
}
