/// <summary>
/// Raises (ChangeTotalHpUp) or lowers (ChangeTotalHpDown, a negative value1) the maximum hp as
/// PassiveSkillEffectAddHp does.
/// </summary>
public class PassiveSkillEffectChangeTotalHp : PassiveSkillEffectAddHp
{
}
