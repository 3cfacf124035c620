//元素类型
public enum EleMentType
{
    /// <summary>
    /// Ren, Tian and Di line up with the same numbers as Fire, Water and Wind in LeaderElement and
    /// Porperty.
    /// </summary>
    Ren = 1, //人 火
    Tian = 2, //天 水
    Di = 3, //地 风
    Guang = 4, //光
    Zhan = 5, //暗
}
