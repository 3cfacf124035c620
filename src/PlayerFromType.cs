/// <summary>
/// 玩家来源类型（聊天）
/// </summary>
public enum PlayerFromType
{
    enNone = 0, //不知道
    enFromWorldChat = 1, //世界聊天
    enFromPrivateChat = 2, //私聊
    enFromLeagueChat = 3, //联盟聊天
    enChallenge = 4, //巅峰对决挑战对手
}
