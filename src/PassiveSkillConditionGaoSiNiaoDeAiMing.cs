// A leader's team on the owner's side dies (Target: its killer).
public class PassiveSkillConditionGaoSiNiaoDeAiMing : PassiveSkillConditionSameSideTeamDie
{
    protected override int GetEventTarget(int srcUnitId, int desUnitId)
    {
        return srcUnitId;
    }
}
