/*
 * Every ten seconds of accumulated updates, the source unit deals damage equal to its TotalHp ×
 * m_value1 × its sunlight count to each living unit on other sides, excluding buildings and the
 * home base. No damage is dealt while the source is the home base or the amount works out to zero.
 */
using System.Collections.Generic;

public class PassiveSkillEffect_HurtBySunAndHp : PassiveSkillEffectBase
{
    private float m_time;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        this.m_time += delta;
        if (this.m_time >= 10f)
        {
            // Keeping the remainder means uneven frame times do not push later ticks back.
            this.m_time -= 10f;
            UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_srcUnitIndex);
            if (unitInAndOutBattle.IsBigHome())
            {
                return;
            }
            int num = (int)((float)unitInAndOutBattle.GetUnitBattleCalculateInfo().TotalHp * this.m_effectParam.m_value1);
            // Example: TotalHp 2000 with m_value1 0.01 truncates to 20, and 4 sunlight makes it 80
            // per target.
            num *= unitInAndOutBattle.GetUnitBattleCalculateInfo().getSunlightNum();
            if (num == 0)
            {
                return;
            }
            List<UnitBase> unitList = this.m_battleModule.GetUnitMgr().GetUnitList();
            for (int i = 0; i < unitList.Count; i++)
            {
                if (unitList[i].SideId != unitInAndOutBattle.SideId)
                {
                    if (!unitList[i].IsDeath() && !unitList[i].IsBigHome() && unitList[i].m_unitType != UnitType.Building)
                    {
                        // Every target takes the same fixed amount, shown with no miss and no
                        // critical.
                        this.m_battleModule.GetAtkCalculator().PassiveAttackAndShow(this.m_srcUnitIndex, unitList[i].UnitId, false, num, false, false, this.m_effectParam.m_talentSkillName);
                    }
                }
            }
        }
    }
}
