// Holds while the owner's seal count has reached the human stage (three seals or more).
public class PassiveSkillConditionMouShen_Human : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetInfo(m_selfUnitIndex).m_sealNum >= 3;
    }
}
