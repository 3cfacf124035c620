/// <summary>
/// 英雄召回玩家状态
/// </summary>
public enum HeroRecallPlayerState
{
    /// <summary>
    /// 0 is the default and means unknown.
    /// </summary>
    None = 0, //未知
    RecallIng = 1, //召回中
    Recalled = 2, //被召回
}
