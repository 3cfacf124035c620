/*
 * Matches an attack the base class accepts only if some harmful buff in the battle's buffer list
 * has the target as its team.
 */
using System.Collections.Generic;

// The owner attacks a unit that carries a harmful buff.
public class PassiveSkillConditionHitDebuffUnit : PassiveSkillConditionAllAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        if (!base.IsMatch(eventId, srcUnitId, desUnitId))
        {
            return false;
        }
        List<BufferBase> bufferList = m_battleModule.GetBufferMgr().GetBufferList();
        for (int i = 0; i < bufferList.Count; i++)
        {
            // One matching buff is enough, and a target with no harmful buff returns false.
            if (bufferList[i].DesTeamId == desUnitId && bufferList[i].IsBadBuff())
            {
                return true;
            }
        }
        return false;
    }
}
