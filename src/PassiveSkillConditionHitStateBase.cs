/// <summary>
/// Shared base of the conditions that hold for one hit: the effects are activated on the hit's
/// first event (before its damage is worked out) and taken back on its second.
/// </summary>
public class PassiveSkillConditionHitStateBase : PassiveSkillConditionTriggerBase
{
    protected override void OnMatch(int eventId, int srcUnitId, int desUnitId)
    {
        if (eventId == GetEventIds()[0])
        {
            ActivateKept(GetEventTarget(srcUnitId, desUnitId));
        }
        else
        {
            DeactivateKept();
        }
    }
}
