// Holds while the owner's seal count stands at the earth stage (two seals).
public class PassiveSkillConditionMouShen_Earth : PassiveSkillConditionMouShen_Sky
{
    protected override int GetStage()
    {
        return 2;
    }
}
