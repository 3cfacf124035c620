//族长元素数据结构
public enum LeaderElement
{
    /// <summary>
    /// Values 1 to 5 match EleMentType's numbers for Ren through Zhan.
    /// </summary>
    enNone = 0,
    enFire_Ren = 1,
    enWater_Tian = 2,
    enWind_Di = 3,
    enLight_Guang = 4,
    enDark_Zhan = 5
}
