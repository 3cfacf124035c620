// At once: in the first frame after the skill is set up.
public class PassiveSkillConditionImmediately : PassiveSkillConditionAllBattleDuring
{
}
