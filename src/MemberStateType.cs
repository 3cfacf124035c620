//士兵状态类型
public enum MemberStateType
{
    /// <summary>
    /// 0 is invalid. The real states are 1 to 6.
    /// </summary>
    None = 0, //无效状态
    Move = 1,
    Attack = 2,
    Idle = 3,
    Death = 4,
    Reborn = 5,
    BeatBack = 6, //上击
}
