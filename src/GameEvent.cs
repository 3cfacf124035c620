/// <summary>
/// Battle events. The battle code also dispatches bare numbers (6, 14, 15, 18 to 23, 35 to 39,
/// 42, 53, 97, 122, 126), so the members named nowhere else start at 201. UnitKillTarget is 6,
/// the id AtkCalculator sends KillTargetEvt on; UnitFlyNumNotice is 20259, the id AtkCalculator
/// sends the same FlyNumEventData on, so one floating-number listener gets both.
/// </summary>
public enum GameEvent
{
    UnitKillTarget = 6,
    BEGIN_SPELL = 201,
    PassiveSkillCondition = 202,
    G_EndPassiveSkillCondition = 203,
    UnitAddTeam = 204,
    UnitFlyNumNotice = 20259,
}
