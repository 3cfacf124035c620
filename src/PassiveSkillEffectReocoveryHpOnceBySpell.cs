/// <summary>
/// 按法术治疗一次血量，可复活
/// </summary>
public class PassiveSkillEffectReocoveryHpOnceBySpell : PassiveSkillEffectBase
{
    public PassiveSkillEffectReocoveryHpOnceBySpell()
    {

    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase target = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        UnitBase caster = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        // A target at or below 0 HP gets the summon effect, since this heal can bring it back.
        if (target.GetUnitBattleCalculateInfo().Hp <= 0)
        {
            m_battleModule.GetEffectMgr().Play3dEffect(target.LogicPos, EffectConfig.m_summonEffect, 5.0f, false);
        }
        bool isCritical = false;
        // The calculation may mark the heal as critical through the ref flag, which is later shown
        // on the fly number.
        int cureVal = (int)m_battleModule.GetAtkCalculator().CalculateSkillCureMaybeChangeData(caster, target, m_effectParam.m_value1, ref isCritical);

        float preCure = target.GetUnitBattleCalculateInfo().Hp;
        // The CureCanResurrect reason lets SetHp apply the heal to a dead target; the caster is
        // recorded as the source.
        target.GetUnitBattleCalculateInfo().SetHp(caster.UnitId, target.GetUnitBattleCalculateInfo().Hp + cureVal, new HpChangeReson(EHpChangeReason.CureCanResurrect), m_effectParam.m_talentSkillName);
        float curCure = target.GetUnitBattleCalculateInfo().Hp;
        // The displayed number is HP read back after SetHp minus HP before, so it reflects
        // whatever SetHp actually applied rather than the computed cureVal.
        float resultCure = curCure - preCure;
        FlyNumHurtEvtData flyNumHurtEvtData = new FlyNumHurtEvtData();
        flyNumHurtEvtData.m_SrcUnitID = target.UnitId;
        flyNumHurtEvtData.m_Num = (int)resultCure;
        flyNumHurtEvtData.m_Type = FlyNumEnum.CureWord;
        flyNumHurtEvtData.m_isCritical = isCritical;
        flyNumHurtEvtData.m_Porperty = Porperty.None;
        SingletonMgr.GetEventMgr().DispatchEvent(20259, flyNumHurtEvtData);
    }
}
