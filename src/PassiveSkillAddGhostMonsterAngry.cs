using UnityEngine;

/// <summary>
/// Gives the spirit beast of the target's side value1 rage at once, up to its maximum.
/// </summary>
public class PassiveSkillAddGhostMonsterAngry : PassiveSkillAddGhostMosnterX
{
    protected override void Change(BattleGhostMonsterBase ghostMonster, bool isAdd)
    {
        if (isAdd)
        {
            ghostMonster.m_ghostMonsterAngry = Mathf.Min(ghostMonster.m_ghostMonsterAngry + m_effectParam.m_value1, ghostMonster.m_ghostMonsterAngryMax);
        }
    }
}
