/// <summary>
/// Raises (or lowers) the guidance of the spirit beast of the target's side, the speed its rage
/// fills at, by value1 while active.
/// </summary>
public class PassiveSkillAddGhosterMonsterZ : PassiveSkillAddGhostMosnterX
{
    protected override void Change(BattleGhostMonsterBase ghostMonster, bool isAdd)
    {
        ghostMonster.m_ghostMonsterAngryRecoverySpeed += isAdd ? m_effectParam.m_value1 : -m_effectParam.m_value1;
    }
}
