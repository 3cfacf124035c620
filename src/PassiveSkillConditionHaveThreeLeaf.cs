// Holds while the owner holds three leaves.
public class PassiveSkillConditionHaveThreeLeaf : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.FamilyAddOneLeaf) >= 3;
    }
}
