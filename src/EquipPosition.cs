//装备位置1.武器    2.头衔    3.铠甲    4.war   5.宝器
public enum EquipPosition
{
    /// <summary>
    /// Slots run 1 to 5. None (0) marks no slot.
    /// </summary>
    None = 0,
    Weapon = 1,
    Head = 2,
    Body = 3,
    Pet = 4,
    Treasure = 5
}
