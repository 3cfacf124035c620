/// <summary>
/// 玩家之间关系
/// </summary>
public enum PlayerRelationship
{
    enNone = 0,
    enFriend = 1, //朋友
    enFoe = 2, //对头
}
