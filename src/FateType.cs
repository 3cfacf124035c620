/// <summary>
/// Fate kinds, with None (0) as the default field value.
/// </summary>
public enum FateType
{
    None = 0,
    LeaderFate = 1,
    EquipFate = 2,
}
