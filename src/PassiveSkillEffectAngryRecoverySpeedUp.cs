/// <summary>
/// While active, each common hit the target deals gives it value1 more energy on top of the point
/// each attack gives; fractions add up until they make a whole point.
/// </summary>
public class PassiveSkillEffectAngryRecoverySpeedUp : PassiveSkillEffectBase
{
    private float m_energy;

    public override void Init(int teamIndex, PassiveSkillEffectParam effectParam, PassiveSkillConditionBase conditionBase, PassiveSkillMgr passiveSkillMgr)
    {
        base.Init(teamIndex, effectParam, conditionBase, passiveSkillMgr);
        SingletonMgr.GetEventMgr().addEventCallBack(21, OnAfterMakeHurt);
    }

    public override void UnInit()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(21, OnAfterMakeHurt);
    }

    private void OnAfterMakeHurt(int id, object value)
    {
        AfterMakeHurtEvt evt = value as AfterMakeHurtEvt;
        if (!IsActive() || evt.m_srcUnitId != m_desUnitIndex)
        {
            return;
        }
        m_energy += m_effectParam.m_value1;
        int energy = (int)m_energy;
        m_energy -= energy;
        m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desUnitIndex).GetUnitBattleCalculateInfo().AddEnergy(energy);
    }
}
