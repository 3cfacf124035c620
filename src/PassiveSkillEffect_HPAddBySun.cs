/// <summary>
/// Every ten seconds of accumulated updates, heals the target unit by its TotalHp × m_value1
/// multiplied by its sunlight count. It skips the home base and skips any heal that works out to
/// zero.
/// </summary>
public class PassiveSkillEffect_HPAddBySun : PassiveSkillEffectBase
{
    private float m_time;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        this.m_time += delta;
        if (this.m_time >= 10f)
        {
            // Subtracting 10 rather than resetting to zero carries leftover time into the next
            // period.
            this.m_time -= 10f;
            UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_desUnitIndex);
            if (unitInAndOutBattle.IsBigHome())
            {
                return;
            }
            // The HP fraction is truncated before the sunlight multiply. Example: TotalHp 1000
            // with 0.015 gives 15, and 3 sunlight gives 45.
            int num = (int)((float)unitInAndOutBattle.GetUnitBattleCalculateInfo().TotalHp * this.m_effectParam.m_value1);
            num *= unitInAndOutBattle.GetUnitBattleCalculateInfo().getSunlightNum();
            if (num == 0)
            {
                return;
            }
            this.m_battleModule.GetAtkCalculator().SkillCureAndShow(this.m_srcUnitIndex, this.m_desUnitIndex, num, false, this.m_effectParam.m_talentSkillName);
        }
    }
}
