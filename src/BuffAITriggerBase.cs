/// <summary>
/// Decides whether a skill of the caster can be cast on another unit, by the skill's target side.
/// </summary>
public class BuffAITriggerBase
{
    public static bool IsCastTarget(UnitBase caster, UnitBase unit, SkillTarget skillTarget)
    {
        switch (skillTarget)
        {
            case SkillTarget.SameSideInArea:
            case SkillTarget.FriendlyInRange:
            case SkillTarget.SelfSide:
                return unit.SideId == caster.SideId;
            case SkillTarget.OtherSideInArea:
            case SkillTarget.EnemyInRange:
                return unit.SideId != caster.SideId;
            case SkillTarget.AllSideInArea:
                return true;
        }
        return false;
    }
}
