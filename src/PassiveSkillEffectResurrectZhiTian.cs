/// <summary>
/// Brings the dead unit back as PassiveSkillEffectResurrectHp does.
/// </summary>
public class PassiveSkillEffectResurrectZhiTian : PassiveSkillEffectResurrectHp
{
}
