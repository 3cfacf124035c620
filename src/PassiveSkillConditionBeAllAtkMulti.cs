// Every hit the owner takes, once its damage is dealt.
public class PassiveSkillConditionBeAllAtkMulti : PassiveSkillConditionBeAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterCommonHurt, EvtAfterSkillHurt };
    }
}
