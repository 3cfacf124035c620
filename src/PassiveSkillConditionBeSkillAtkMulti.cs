// Every skill hit the owner takes, once its damage is dealt.
public class PassiveSkillConditionBeSkillAtkMulti : PassiveSkillConditionBeAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterSkillHurt };
    }
}
