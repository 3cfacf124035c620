/*
 * Imprisons the destination unit and, after a delay, strikes every living enemy Army unit from it.
 * Init reads five values, imprisons the unit, plays the construction effect, raises
 * ConstructionNum and AtkDistanceBuffNum, and adds a critical bonus. It then schedules the strike
 * after m_allHurtDelayTime. The strike scales the damage and the number of buffs cleared by the
 * unit's seal count at that moment. Uninit reverses the imprison, effect, counters and critical
 * bonus by their saved ids and amounts.
 */
using System.Collections.Generic;
using UnityEngine;

public class MouShenDeLingYu_Buff: BufferBase
{
    int m_id;
    int m_effectID;

    float m_criticalHitAddValue = 1f;

    float m_allHurtDelayTime = 3f;
    float m_skillHurtParam = 1f;
    float m_everySealAddHurtPercent = 0.1f;
    float m_baseClearNum = 1;
    int m_addCirticalId;
    public MouShenDeLingYu_Buff()
    {
    }

    public override void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
    {
        base.Init(srcTeamId, desTeamId, bufferParam);
        // Expects at least five values, in the order of the fields below; a shorter list makes the
        // indexer throw.
        List<float> temp = GUtil.ConvertStrToFloatList(bufferParam.m_paramNew);
        m_criticalHitAddValue = temp[0];
        m_allHurtDelayTime = temp[1];
        m_skillHurtParam = temp[2];
        m_everySealAddHurtPercent = temp[3];
        m_baseClearNum = temp[4];

        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        m_id = unit.GetUnitBattleCalculateInfo().SetIsImprision();

        m_effectID = m_battleModule.GetEffectMgr().PlayContinueEffect(DesTeamId, EffectConfig.m_constructionEffect, 600f);
        // Both counters change by fixed amounts and Uninit subtracts the same amounts, so
        // overlapping buffs add up and unwind.
        unit.GetUnitBattleCalculateInfo().ConstructionNum += 1;
        unit.GetUnitBattleCalculateInfo().AtkDistanceBuffNum += 999f;

        m_addCirticalId = unit.GetUnitBattleCalculateInfo().AddCritialAddValuePercent(new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_criticalHitAddValue, bufferParam.m_skillName));

        SingletonMgr.GetTimerHelper().AddBattleTimer(m_allHurtDelayTime, null, m_battleModule.GetCallbackCheckObj(), OhterSideAllHurtAndClearBuff);

        // This effect is not tracked and is left to run for its own 5.0 duration.
        m_battleModule.GetEffectMgr().PlayContinueEffect(desTeamId, "/assets/effect/Eff_MLYJ_XuLi_01.assetbundle", 5.0f, true, true);

    }

    private void OhterSideAllHurtAndClearBuff(object param)
    {
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        List<UnitBase> targetTeams = new List<UnitBase>();
        List<UnitBase> teamList = m_battleModule.GetUnitMgr().GetUnitList();
        for (int i = 0; i < teamList.Count; i++)
        {
            UnitBase t = teamList[i];
            if (m_battleModule.GetLogic().IsEnemy(t.SideId, unit.SideId))
            {
                if (t.m_unitType == UnitType.Army && !t.IsDeath())
                {
                    targetTeams.Add(t);
                }
            }
        }

        // Read once when the timer fires, not at Init.
        int sealNum = unit.GetUnitBattleCalculateInfo().m_sealNum;
        for (int i = 0; i < targetTeams.Count; i++)
        {
            UnitBase target = targetTeams[i];

            bool hitBack = false;
            bool cirtical = false;

            int hurt = (int)m_battleModule.GetAtkCalculator().CalculateSkillHurtMaybeChangeData(unit, target,  m_skillHurtParam, ref hitBack, ref cirtical, true);
            // Each seal adds m_everySealAddHurtPercent; for example, hurt 1000 with 0.1 and 3
            // seals gives 1300.
            hurt = (int)(hurt * (1 + m_everySealAddHurtPercent * sealNum));
            m_battleModule.GetAtkCalculator().SkillHurtAndShow(unit.UnitId, target.UnitId, false, hurt, hitBack, cirtical, m_bufferParam.m_skillName);

            // For example, base 1 with 3 seals clears 4 buffs or good passive effects from each
            // target.
            int num = GUtil.ToNearInt(m_baseClearNum + sealNum);

            target.ClearBuffAndGoodPassiveEffect(num);

            m_battleModule.GetEffectMgr().Play3dEffect(target.LogicPos, "/assets/effect/Eff_MLYJ_XuLi_MB_01.assetbundle", 5.0f);

        }

    }

    public override void Uninit()
    {
        base.Uninit();
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        unit.GetUnitBattleCalculateInfo().RemoveImprsion(m_id);
        m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectID);
        unit.GetUnitBattleCalculateInfo().ConstructionNum -= 1;
        unit.GetUnitBattleCalculateInfo().AtkDistanceBuffNum -= 999f;

        unit.GetUnitBattleCalculateInfo().RemoveCritialAddValuePercent(m_addCirticalId);
    }
}
