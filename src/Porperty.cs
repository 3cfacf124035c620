//战斗属性类型（火，水，风，光，暗）
public enum Porperty
{
    /// <summary>
    /// Values 1 to 5 mirror LeaderElement, but 3 is named Thunder here.
    /// </summary>
    None = 0,

    Fire = 1,

    Water = 2,

    Thunder = 3,

    Bright = 4,

    Dark = 5,
}
