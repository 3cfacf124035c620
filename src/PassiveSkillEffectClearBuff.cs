/// <summary>
/// Takes up to value1 good buffs and effects off the target.
/// </summary>
public class PassiveSkillEffectClearBuff : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).ClearBuffAndGoodPassiveEffect((int)m_effectParam.m_value1);
    }
}
