/// <summary>
/// Client events of login, day change and a few reward screens. Ids 1001 and up keep them apart
/// from the battle events below 1000 and from server command ids (10000 and up), which go through
/// the same EventMgr.
/// </summary>
public enum EventID
{
    SocketConnect = 1001,
    OnPlayerLogin = 1002,
    DataPoolInit = 1003,
    FirstRoleCreateFinish = 1004,
    EventAnotherDayBegin = 1005,
    EventAnotherDayEnd = 1006,
    GetRewardBack = 1007,
    MonthRewardsResponse = 1008,
    RENAME_CALLBACK = 1009,
}
