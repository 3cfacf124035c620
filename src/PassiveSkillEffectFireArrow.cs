/// <summary>
/// A fire arrow: a common hit carried by a flying shot, as
/// PassiveSkillEffectMakeCommonHurtWithBullet deals.
/// </summary>
public class PassiveSkillEffectFireArrow : PassiveSkillEffectMakeCommonHurtWithBullet
{
}
