using System.Collections.Generic;

// The owner attacks a unit that carries the buff Par_1 names or the passive effect Par_2 names.
public class PassiveSkillConditionBufferOrPassiveHave : PassiveSkillConditionAllAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        if (srcUnitId != m_selfUnitIndex)
        {
            return false;
        }
        if (GetEffectCount(desUnitId, (PassiveSkillEffectType)m_conditionParam.m_param2) > 0)
        {
            return true;
        }
        List<BufferBase> bufferList = m_battleModule.GetBufferMgr().GetBufferList();
        for (int i = 0; i < bufferList.Count; i++)
        {
            if (bufferList[i].DesTeamId == desUnitId && (int)bufferList[i].GetBufferType() == m_conditionParam.m_param1)
            {
                return true;
            }
        }
        return false;
    }
}
