/// <summary>
/// When hurt, the unit heals once as PassiveSkillEffectReocoveryHpOnce does.
/// </summary>
public class PassiveSkillEffectFamilyBeHurtToHpGiveSelf : PassiveSkillEffectReocoveryHpOnce
{
}
