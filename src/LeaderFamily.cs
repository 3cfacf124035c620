//族长职业数据结构
public enum LeaderFamily
{
    /// <summary>
    /// Families 1 to 10. PassiveConditionTarget numbers its Self_ families 11 to 19, which is this
    /// value plus 10, and it has no entry for enJiuZhou.
    /// </summary>
    enNone = 0,
    enZhiTian = 1, //治天家族
    enWuTian = 2, //武天家族
    enDechuan = 3, //德川家康
    enFengchen = 4, //风臣家族
    enMaoLi = 5, //毛利家族
    enShangShan = 6, //上杉家族
    enDongDao = 7, //东道家族
    enXiDao = 8, //西道家族
    enCanghong = 9, //仓宏家族
    enJiuZhou = 10, //九州小队
}
