/// <summary>
/// The target gains value1 rage at once: its energy, which its skill spends.
/// </summary>
public class PassiveSkillEffectRecoveryAngryOnce : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).GetUnitBattleCalculateInfo().AddEnergy((int)m_effectParam.m_value1);
    }
}
