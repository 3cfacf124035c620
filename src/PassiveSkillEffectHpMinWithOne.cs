using UnityEngine;

/// <summary>
/// The hp loss of PassiveSkillEffectTotalHpReduce, which always leaves the target 1 hp.
/// </summary>
public class PassiveSkillEffectHpMinWithOne : PassiveSkillEffectTotalHpReduce
{
    protected override float LimitHurt(UnitBattleCalculateInfo info, float hurt)
    {
        return Mathf.Min(hurt, info.Hp - 1);
    }
}
