public enum EquipFitType
{
    /// <summary>
    /// None is 3 here, not 0, so a zeroed value is not None.
    /// </summary>
    Near = 1, //近战
    Far = 2, //远程
    None = 3, //全部
}
