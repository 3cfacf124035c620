// Every common attack the owner takes, once its damage is dealt.
public class PassiveSkillConditionBeCommonAtkMulti : PassiveSkillConditionBeAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterCommonHurt };
    }
}
