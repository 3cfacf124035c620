// Holds while the owner has a shield.
public class PassiveSkillConditionSelfHaveShield : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetInfo(m_selfUnitIndex).ShieldPoint > 0;
    }
}
