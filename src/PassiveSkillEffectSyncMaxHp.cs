/*
 * While active, raises the target's flat maximum-hp buff so its maximum hp reaches the highest
 * among living teams of its side, stacking each raise so deactivation takes back the latest.
 */
using System.Collections.Generic;

/// <summary>
/// While active, the target's maximum hp matches the highest among the living teams of its side.
/// </summary>
public class PassiveSkillEffectSyncMaxHp : PassiveSkillEffectStatChange
{
    private Stack<float> m_adds = new Stack<float>();

    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (!isAdd)
        {
            info.TotalHpBuffNum -= m_adds.Pop();
            return;
        }
        UnitBase unit = info.GetComponent<UnitBase>();
        float maxHp = info.TotalHp;
        List<AstarTeam> teamList = m_battleModule.GetUnitMgr().GetTeamList();
        for (int i = 0; i < teamList.Count; i++)
        {
            if (teamList[i].SideId == unit.SideId && !teamList[i].IsDeath() && teamList[i].GetUnitBattleCalculateInfo().TotalHp > maxHp)
            {
                maxHp = teamList[i].GetUnitBattleCalculateInfo().TotalHp;
            }
        }
        // The gap is divided by 1 plus the percent buff: a gap of 500 with a percent buff of 0.5
        // adds about 333.
        float add = (maxHp - info.TotalHp) / (1 + info.TotalHpBuffPercent);
        info.TotalHpBuffNum += add;
        m_adds.Push(add);
    }
}
