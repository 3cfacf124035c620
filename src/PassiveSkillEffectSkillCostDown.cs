/// <summary>
/// While active, each skill the target casts costs value1 less energy (SkillCostUp, a negative
/// value1, costs more): the energy comes back as the cast begins.
/// </summary>
public class PassiveSkillEffectSkillCostDown : PassiveSkillEffectBase
{
    public override void Init(int teamIndex, PassiveSkillEffectParam effectParam, PassiveSkillConditionBase conditionBase, PassiveSkillMgr passiveSkillMgr)
    {
        base.Init(teamIndex, effectParam, conditionBase, passiveSkillMgr);
        SingletonMgr.GetEventMgr().addEventCallBack((int)GameEvent.BEGIN_SPELL, OnCastSpell);
    }

    public override void UnInit()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)GameEvent.BEGIN_SPELL, OnCastSpell);
    }

    private void OnCastSpell(int id, object value)
    {
        AfterCastSpellEvt evt = value as AfterCastSpellEvt;
        if (IsActive() && evt.m_srcUnit == m_desUnitIndex)
        {
            OnCast(m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(evt.m_srcUnit));
        }
    }

    protected virtual void OnCast(UnitBase unit)
    {
        unit.GetUnitBattleCalculateInfo().AddEnergy((int)m_effectParam.m_value1);
    }
}
