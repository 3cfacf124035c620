/// <summary>
/// The target gains value1 flames, kept as its energy as PassiveSkillEffectRecoveryAngryOnce gives
/// it, for PassiveSkillEffectFlameCureLeader to spend.
/// </summary>
public class PassiveSkillEffectAddFlameNum : PassiveSkillEffectRecoveryAngryOnce
{
}
