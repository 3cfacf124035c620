// Holds while the owner's seal count stands at the sky stage (one seal).
public class PassiveSkillConditionMouShen_Sky : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetInfo(m_selfUnitIndex).m_sealNum == GetStage();
    }

    protected virtual int GetStage()
    {
        return 1;
    }
}
