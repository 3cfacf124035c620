// The owner's rage rises.
public class PassiveSkillConditionAddAngry : PassiveSkillConditionValueChangeBase
{
    protected override float GetValue()
    {
        return GetInfo(m_selfUnitIndex).GetEnergy();
    }
}
