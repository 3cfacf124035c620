/// <summary>
/// Raises (or lowers) the will of the spirit beast of the target's side, which lengthens its
/// buffs, by value1 while active.
/// </summary>
public class PassiveSkillAddGhosterMonsterY : PassiveSkillAddGhostMosnterX
{
    protected override void Change(BattleGhostMonsterBase ghostMonster, bool isAdd)
    {
        ghostMonster.GetUnitBattleCalculateInfo().m_ghostMonsterProperty2 += isAdd ? m_effectParam.m_value1 : -m_effectParam.m_value1;
    }
}
