/*
 * Listens for event 42 from Init until UnInit. When the event's source unit is this effect's
 * source, it lowers the sunlight count of every other living Fengchen-family army unit on the same
 * side by the event's sun amount. Each Init must be matched by an UnInit, or the callback stays
 * registered.
 */
using System.Collections.Generic;

public class PassiveSkillEffect_ConsumeAndAddSunLight : PassiveSkillEffectBase
{
    public override void Init(int teamIndex, PassiveSkillEffectParam effectParam, PassiveSkillConditionBase conditionBase, PassiveSkillMgr passiveSkillMgr)
    {
        base.Init(teamIndex, effectParam, conditionBase, passiveSkillMgr);
        // The listener is tied to Init and UnInit rather than to activation.
        SingletonMgr.GetEventMgr().addEventCallBack(42, new Tuner.Event.EventCallBack(this.OnSunReduce));
    }

    public override void UnInit()
    {
        // The removal goes through DelayRemoveEventListener rather than immediate removal.
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(42, new Tuner.Event.EventCallBack(this.OnSunReduce));
    }

    protected void OnSunReduce(int id, object value)
    {
        SunChangeEvt sunChangeEvt = value as SunChangeEvt;
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_srcUnitIndex);
        UnitBase unitInAndOutBattle2 = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(sunChangeEvt.m_srcUnit);
        // Events raised by any other unit are ignored.
        if (this.m_srcUnitIndex == sunChangeEvt.m_srcUnit)
        {
            List<UnitBase> unitList = this.m_battleModule.GetUnitMgr().GetUnitList();
            for (int i = 0; i < unitList.Count; i++)
            {
                // The source unit itself is skipped, so only its same-side allies are changed.
                if (this.m_srcUnitIndex != unitList[i].UnitId && unitList[i].SideId == unitInAndOutBattle.SideId)
                {
                    if (unitList[i].m_leaderFamily == LeaderFamily.enFengchen && !unitList[i].IsDeath() && unitList[i].m_unitType == UnitType.Army)
                    {
                        // Each ally's sunlight count drops by m_sun with no lower bound applied
                        // here; for example, 5 with m_sun 2 becomes 3.
                        unitList[i].GetUnitBattleCalculateInfo().setSunlightNum(unitList[i].GetUnitBattleCalculateInfo().getSunlightNum() - sunChangeEvt.m_sun);
                    }
                }
            }
        }
    }
}
