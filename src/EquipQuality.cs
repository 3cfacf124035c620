//装备品质   //1.绿    2.蓝   3.紫   4.橙   5.红
public enum EquipQuality
{
    /// <summary>
    /// Qualities rise from 1 (green) to 5 (red). Comparisons such as "at least purple" depend on
    /// this order.
    /// </summary>
    None = 0,
    Green = 1, //绿
    Blue = 2, //蓝
    Purple = 3, //紫
    Orenge = 4, //橙
    Red = 5, //红
}
