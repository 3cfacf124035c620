/// <summary>
/// 神魂位置枚举
/// </summary>
public enum GodSoulPosEnum
{
    /// <summary>
    /// Positions 1 to 3. This is a separate numbering from EquipPosition.
    /// </summary>
    None = 0,
    Weapon = 1, //神魂部位1,武器
    Cloth = 2, //部位2.衣服
    Treasure = 3, //部位3.宝器
}
