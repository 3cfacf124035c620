// The owner kills a unit.
public class PassiveSkillConditionKillTarget : PassiveSkillConditionAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtKill };
    }
}
