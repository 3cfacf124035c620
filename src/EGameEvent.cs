/// <summary>
/// Hero list events; both carry the changed Msg.LeaderInfo.
/// </summary>
public enum EGameEvent
{
    eEvent_LeaderLgChangeCallback = 1201,
    eEvent_LeaderLevelMaxCallback = 1202,
}
