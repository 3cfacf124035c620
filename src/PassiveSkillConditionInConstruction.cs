// Holds while the owner is building.
public class PassiveSkillConditionInConstruction : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetInfo(m_selfUnitIndex).ConstructionNum > 0;
    }
}
