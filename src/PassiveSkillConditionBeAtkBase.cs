using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the conditions that fire when their owner is hit: a subclass listens to its own hit
/// event and hands the attacker and the target to OnBeAtk.
/// </summary>
public class PassiveSkillConditionBeAtkBase : PassiveSkillConditionBase
{
    /// <summary>
    /// Fires the effects when the hit target is the owner, the attacker passes the Par_1 filter
    /// (CheckArmyType) and the probability roll succeeds; Target-type effects go to the attacker.
    /// </summary>
    protected void OnBeAtk(int srcUnitId, int desUnitId)
    {
        if (desUnitId != this.m_selfUnitIndex || !CheckArmyType(srcUnitId) || !CheckAndSetProbability())
        {
            return;
        }

        for (int i = 0; i < this.m_conditionParam.m_conditionTargetList.Count; i++)
        {
            PassiveConditionTarget conditionTarget = this.m_conditionParam.m_conditionTargetList[i];

            List<int> unitlist = GetTargetList(conditionTarget, m_selfUnitIndex, srcUnitId);

            for (int j = 0; j < unitlist.Count; j++)
            {
                this.SetEffectMulti(true, unitlist[j], conditionTarget);
            }
        }
    }
}
